/*
 * Builds a perspective camera that looks along a fixed rotated direction from a point 700 units
 * back, then follows a 2D position on each update. The constructor stores the aspect ratio and
 * rotation, and InitialiseCamera builds the rotation, view and projection matrices. UpdateCamera
 * later moves only the X and Y of the position and rebuilds the view from the stored rotation.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace BurningRubber
{
    class Camera
    {
        float aspectRatio = 0f;

        private Matrix viewMatrix;
        private Matrix projectionMatrix;
        private Matrix rotationMatrix;

        /// <summary>
        /// Up is negative Y, so larger world Y values appear lower on screen, as sprite coordinates
        /// do.
        /// </summary>
        Vector3 upVector = new Vector3(0, -1, 0);
        Vector3 transformedReference;

        Vector3 cameraLookat;
        Vector3 cameraReference;
        Vector3 cameraPosition;
        Vector3 cameraRotation;

        int offset = 0;

        public Camera(float ratio) 
        {
            this.aspectRatio = ratio;
            this.cameraRotation = new Vector3(3.14f, 3.14f, 0);
            this.InitialiseCamera();
        }

        public Matrix VMATRIX
        {
            get
            {
                return this.viewMatrix;
            }
            set
            {
                this.viewMatrix = value;
            }
        }

        public Matrix PMATRIX
        {
            get
            {
                return this.projectionMatrix;
            }
            set
            {
                this.projectionMatrix = value;
            }
        }

        public void InitialiseCamera()
        {
            this.cameraReference = new Vector3(0, 0, 1);
            this.cameraPosition = new Vector3(0, 0, -700);
            // The rotation is built only here, so a change to cameraRotation has no effect until
            // InitialiseCamera runs again.
            rotationMatrix = Matrix.CreateRotationX(cameraRotation.X) * Matrix.CreateRotationY(cameraRotation.Y) * Matrix.CreateRotationZ(cameraRotation.Z);
            transformedReference = Vector3.Transform(cameraReference, rotationMatrix);
            cameraLookat = cameraPosition + transformedReference;

            VMATRIX = Matrix.CreateLookAt(cameraPosition, cameraLookat, upVector);
            PMATRIX = Matrix.CreatePerspectiveFieldOfView(MathHelper.PiOver4, this.aspectRatio, 1.0f, 10000.0f);
        }

        public void SetPlayerOffset(int value)
        {
            this.offset = value;
        }

        public void UpdateCamera(Vector2 pos, bool is1080)
        {
            this.cameraPosition.X = pos.X + this.offset;
            this.cameraPosition.Y = pos.Y;
            this.transformedReference = Vector3.Transform(cameraReference, rotationMatrix);
            this.cameraLookat = cameraPosition + transformedReference;
            this.VMATRIX = Matrix.CreateLookAt(cameraPosition, cameraLookat, upVector);
            // The view is rebuilt from scratch above on every call, so this 1.5 horizontal stretch
            // is applied once per update and does not accumulate.
            if (is1080)
            {
                this.viewMatrix = viewMatrix * Matrix.CreateScale(1.5f, 1, 1);
            }
        }
    }
}
