using System;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace DoodleJump
{
    class InputChecker
    {
        const int IMAGEPADDING = 40;

        /*
         * Imports the Win32 MessageBox function.
         * Compatible with Windows XP, Window 7 & above
         */
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern uint MessageBox(IntPtr hWnd, String text, String caption, uint type);

        /// <summary>
        /// Returns true once, on the frame the key is released after being held. The caller must
        /// keep the flag between frames.
        /// </summary>
        public bool KeyPressed(Keys key, ref bool keyPressedLastFrame)
        {
            // check if a key is pressed
            KeyboardState state = Keyboard.GetState();

            // Holding the key only sets the flag, so a held key never repeats.
            if (state.IsKeyDown(key))
            {
                // the key is pressed, but it could be being held down so store if the key is pressed last frame. If the key is still pressed then this won`t return true
                keyPressedLastFrame = true;
            }
            else if (Keyboard.GetState().IsKeyUp(key))
            {
                // the key is released
                // checks if the key was pressed last frame in which case return true, otherwise the key is just let go
                if (keyPressedLastFrame)
                {
                    // set the keypress to false for the future
                    keyPressedLastFrame = false;

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Same release-edge rule as KeyPressed, but the button state is passed in by the caller.
        /// </summary>
        public bool MouseClicked(ButtonState buttonState, ref bool mousePressedLastFrame)
        {
            if (buttonState == ButtonState.Pressed)
            {
                // the mouse is pressed, but it could be being held down so store if the mouse is pressed last frame. If the mouse is still pressed then this won`t return true
                mousePressedLastFrame = true;
            }
            else if (buttonState == ButtonState.Released)
            {
                // the mouse is released
                // checks if the mouse was pressed last frame in which case return true, otherwise the mouse is just let go
                if (mousePressedLastFrame)
                {
                    // set the mousepress to false for the future
                    mousePressedLastFrame = false;

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Counts a click only when the press and the release both happen inside the rectangle. The
        /// edges are inclusive, so the hit area is Width + 1 pixels wide.
        /// </summary>
        public bool RectangleClicked(Shape rectangle, ButtonState buttonState, Color defaultColor)
        {
            MouseState mouse = Mouse.GetState();
            //if the mouse is inside the rectangle 
            if (mouse.X >= rectangle.X && mouse.X <= rectangle.X + rectangle.Width && mouse.Y >= rectangle.Y && mouse.Y <= rectangle.Y + rectangle.Height)
            {
                // The pressed colour stays on the release frame that returns true, because the
                // colour is only changed on other frames.
                if (buttonState == ButtonState.Pressed)
                {
                    // the mouse is pressed, but it could be being held down so store if the mouse is pressed last frame. If the mouse is still pressed then this won`t return true
                    rectangle.PressedLastFrame = true;

                    // set the square to the clicked color
                    rectangle.Color = Color.LightSalmon;
                }
                else
                {
                    // the mouse is released
                    // checks if the mouse was pressed last frame in which case return true, otherwise the mouse is just let go
                    if (buttonState == ButtonState.Released && rectangle.PressedLastFrame)
                    {
                        // set the mousepress to false for the future
                        rectangle.PressedLastFrame = false;

                        return true;
                    }
                    else
                    {
                        // set the square to the hover color
                        rectangle.Color = Color.SeaShell;
                    }
                }
            }
            else
            {
                // set the mousepress to false for the future
                rectangle.PressedLastFrame = false;

                // reset the color
                rectangle.Color = defaultColor;
            }

            return false;
        }

        public bool RectangleHover(Shape rectangle)
        {
            MouseState mouse = Mouse.GetState();
            //if the mouse is inside the rectangle 
            if (mouse.X >= rectangle.X && mouse.X <= rectangle.X + rectangle.Width && mouse.Y >= rectangle.Y && mouse.Y <= rectangle.Y + rectangle.Height)
            {
                return true;
            }

            return false;
        }
    }
}
