/*
 * Keeps pending game events as a first-in, first-out list of integer codes, along with a list of
 * crashed cars and a queue of explosion positions. GetEvent removes and returns the oldest code,
 * or returns 0 when the list is empty. Adding an explosion with a position pushes code 10 and
 * queues that position for a later GetExplosionPosition call.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace BurningRubber
{
   public class EventQue
    {
        private List<int> eventQue;
        private List<Car> crashedCars;
        private List<Vector2> explosionPosition;
        public EventQue()
        {
            explosionPosition = new List<Vector2>();
            crashedCars= new List<Car>();
            eventQue= new List<int>();
        }
        public void AddCrashedCar(Car crashed)
        { crashedCars.Add(crashed); 
        }
        public void ClearStoredCars() {eventQue.Clear(); crashedCars.Clear();explosionPosition.Clear(); }
        /// <summary>
        /// Reads the first crashed car without removing it, and throws if no car has been added.
        /// </summary>
        public Vector2 GetCrashPosition() { return crashedCars[0].GetPosition(); }
        public Vector2 GetExplosionPosition() { return GetExplosionPositionHelper(explosionPosition[0]); }
        /// <summary>
        /// Removes the oldest position and returns it, so each queued position is read only once.
        /// </summary>
        public Vector2 GetExplosionPositionHelper(Vector2 temp) { explosionPosition.RemoveAt(0); return temp; }
        public void AddExplodion(Vector2 pos) { eventQue.Add(10); explosionPosition.Add(pos); }
        public void AddExplodion() { eventQue.Add(10); }
        public List<Car> GetCrashedCar() { return crashedCars; }
        public void RemoveCarAt(int key) { crashedCars.RemoveAt(key); }
        
        public void AddItem(int value) { eventQue.Add(value); }
        public int GetEvent() { if (eventQue.Count > 0) { return processItem(eventQue[0]); } else { return 0; } }
        private int processItem(int item) { eventQue.RemoveAt(0); return item; }
    }
}
