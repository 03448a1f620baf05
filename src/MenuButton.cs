/*
 * Holds one menu button's texture, position, codes and state. The texture's normal and highlighted
 * frames sit side by side, and IsSelected moves the source rectangle between them. The menu code
 * sets the frame size, and SetScale maps the destination to the screen's scale.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;

namespace BurningRubber
{
    class MenuButton
    {
       
        int menuCode;
        int buttonCode;
        Texture2D texture;
        Rectangle source;
        Rectangle destination;
        bool active;
        bool selected;
        
        public MenuButton(int mCode,int bCode, Texture2D tex,int X,int Y, bool avt ) {
            active = avt;
            menuCode = mCode;
            buttonCode = bCode;
            texture = tex;
            // Menu codes 0 and 5 use 500x100 frames. Menu code 3 uses 540x82 for button codes up
            // to 14 and 529x30 for codes 15 and 16. Menu code 4 uses 167x68. Any other combination
            // leaves both rectangles at their default of all zeros.
            if (mCode == 0 || mCode==5)
            { source = new Rectangle(0, 0, 500, 100); destination = new Rectangle(X, Y, 500, 100); }
            if(mCode==3){
              if(bCode<=14)
              {source = new Rectangle(0, 0, 540, 82); destination = new Rectangle(X, Y, 540, 82); } else if(bCode ==15||bCode==16)
              { source = new Rectangle(0, 0, 529, 30); destination = new Rectangle(X, Y, 529, 30); }

            }
            if(mCode==4)
            { source = new Rectangle(0, 0, 167, 68); destination = new Rectangle(X, Y, 167, 68); }
        }
        public MenuButton() { }

        public bool IsSelected
        {
            get { return selected; }
            set
            {
                selected = value;
                // Selecting moves the source right by one frame width. For example, a 500-wide
                // frame is then read starting at X = 500.
                if (selected) { source.X = source.Width; }
                else { source.X = 0; }
            }
        }
        public Rectangle GetDestination()
        { return destination; }
        public Rectangle GetSource()
        { return source; }
        public int GetMenuCode()
        { return menuCode; }
        public Texture2D GetTexture()
        { return texture; }
        public bool IsActive
        {
            get { return active; }
            set { active=value; }
        }
      
        public int GetButtonId()
        { return buttonCode; }
        /// <summary>
        /// Scales the destination in place with the int cast truncating, so repeated calls
        /// compound.
        /// </summary>
        public void SetScale(float x, float y)
        {
           destination.Width=(int)(destination.Width*x);
           destination.Height = (int)(destination.Height * y);
           destination.X = (int)(destination.X * x);
           destination.Y = (int)(destination.Y * y);
        
        }



    }
}
