/*
 * Holds one on-screen object's image, position, colour and flags, with X and Y mapping onto the
 * position and its size taken from the image.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace DoodleJump
{
    class Shape
    {
        public Color Color = Color.White;
        // defaults
        public string Name;
        public Texture2D Image;
        public Vector2 Position;
        public Vector2 OldPosition;
        public int Type;
        public char Direction;
        public bool Enabled;
        public bool PressedLastFrame;

        public Shape(int type = 1) // optional parameter (can be left out when creating objects of class)
        {
            Type = type;
        }

        public float X
        {
            get { return Position.X; }
            // Position is a field, so its X component can be set in place here.
            set { Position.X = value; }
        }
        
        public float Y
        {
            get { return Position.Y; }
            set { Position.Y = value; }
        }
        
        public int Width
        {
            // Reads from Image, so Width and Height throw until Image is assigned.
            get { return Image.Width; }
        }
        
        public int Height
        {
            get { return Image.Height; }
        }
    }
}
