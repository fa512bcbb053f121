using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.Runtime.InteropServices;

namespace DoodleJump
{
    public class Game : Microsoft.Xna.Framework.Game
    {
        private const String EXPIRETIME = "11:59 PM 06/10/2011";
        private const bool USEEXPIRETIME = false;
        private const int TOTALBUTTONS = 10;
        private const int TOTALPLATFORMS = 9;
        private const int JUMPHEIGHT = 16;
        private const int SPRINGJUMP = 22;
        private const int TRAMPJUMP = 24;
        private const int PLATFORMSPACING = 133;
        private const float JUMPRATE = 0.4f; 
        private static String SCORESDIRECTORY = "./";
        private String KEYBOARDSCORESFILENAME = SCORESDIRECTORY + "DoodleJump" + "-" + "Keyboard" + ".txt";
        private String MOUSESCORESFILENAME = SCORESDIRECTORY + "DoodleJump" + "-" + "Mouse" + ".txt";
        private enum ControlMethod { Keyboard, Mouse, None };
        private enum GameState { Title, Play, Paused, Falling, GameOver };

        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;
        ResourceContentManager contentManager;

        // images
        Texture2D background;
        Texture2D header;
        Texture2D guyShootingImage;

        // labels
        Label scoreLabel;
        Label yourScoreLabel;
        Label infoLabel;
        Label controlsLabel;

        // shapes
        Shape guy;
        Shape fallingPlatform;
        Shape bullet;
        Shape controlsBox;
        Shape mouseLock;
        Shape[] buttons;
        Shape[] platforms;

        // class instances
        InputChecker inputChecker = new InputChecker();
        PhysicsChecker physicsChecker = new PhysicsChecker();
        ScoreList scoreListKeyboard;
        ScoreList scoreListMouse;
        ControlMethod currentControls;
        GameState currentState;

        // sounds
        SoundEffect[] soundPlat;
        SoundEffect[] soundShoot;
        SoundEffect soundMonsterShoot;
        SoundEffect soundMonsterJump;
        SoundEffect soundMonsterCrash;
        SoundEffect soundGameOver;

        // variables
        float jumpSpeed;
        float fallSpeed;
        int score;
        int scoreSnapshot;
        bool snapToMouse;
        bool mousePressedLastFrame;
        bool spacePressedLastFrame;
        bool enterPressedLastFrame;
        bool escPressedLastFrame;
        bool pauseKeyDown;
        bool shootKeyDown;
        bool guyFallingDown;

        public Game()
        {
            Content.RootDirectory = "Content";
            graphics = new GraphicsDeviceManager(this);
            graphics.PreferredBackBufferWidth = 640;
            graphics.PreferredBackBufferHeight = 960;
            Window.Title = "Doodle Jump";
            IsMouseVisible = true;
        }

        protected override void Initialize()
        {
            contentManager = new ResourceContentManager(Services, DoodleJump.Resources.ResourceManager);
            scoreLabel = new Label(1);
            yourScoreLabel = new Label(1);
            infoLabel = new Label(1);
            controlsLabel = new Label(2);
            buttons = new Shape[TOTALBUTTONS];
            controlsBox = new Shape(1);
            mouseLock = new Shape(1);
            guy = new Shape(1);
            platforms = new Shape[TOTALPLATFORMS];
            fallingPlatform = new Shape(1);
            bullet = new Shape(1);
            soundPlat = new SoundEffect[5];
            soundShoot = new SoundEffect[2];
            scoreListKeyboard = new ScoreList(KEYBOARDSCORESFILENAME);
            scoreListMouse = new ScoreList(MOUSESCORESFILENAME);

            for (int i = 0; i < buttons.Length; i++) {
                buttons[i] = new Shape(1);
            }

            for (int i = 0; i < platforms.Length; i++) {
                platforms[i] = new Shape(1);
            }

            scoreListKeyboard.Data = scoreListKeyboard.LoadFromFile();
            scoreListMouse.Data = scoreListMouse.LoadFromFile();

            currentState = GameState.Title;

            base.Initialize();
        }

        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(GraphicsDevice);

            // load images
            background = contentManager.Load<Texture2D>("image_background");
            header = contentManager.Load<Texture2D>("image_top_score");

            //create labels
            scoreLabel.Font = contentManager.Load<SpriteFont>("font_doodle_large");
            scoreLabel.Position = new Vector2(10, 0);
            scoreLabel.Text = "0";

            yourScoreLabel.Font = contentManager.Load<SpriteFont>("font_doodle_large");
            yourScoreLabel.Position = new Vector2(110, 600);
            yourScoreLabel.Text = "";

            infoLabel.Font = contentManager.Load<SpriteFont>("font_info");
            infoLabel.Position = new Vector2(10, 930);
            infoLabel.Text = "";

            controlsLabel.Font = contentManager.Load<SpriteFont>("font_doodle_small");
            controlsLabel.Columns[0].Position = new Vector2(120, 90);
            controlsLabel.Columns[0].Text = "Controls:\n\nMove Left\nMove Right\nMove\nShoot\nPause\n";
            controlsLabel.Columns[1].Position = new Vector2(300, 90);
            controlsLabel.Columns[1].Text = "\n\nA, Left Arrow\nD, Right Arrow\nMouse (Right click to toggle)\nSpacebar, Up, Left Click\nEsc\n";

            scoreListKeyboard.Title.Font = contentManager.Load<SpriteFont>("font_doodle_small_bold");
            scoreListKeyboard.Title.Text = "Keyboard Scores";
            scoreListKeyboard.Title.Position = new Vector2(20, 500);
            scoreListKeyboard.NamesTitle.Font = contentManager.Load<SpriteFont>("font_doodle_small");
            scoreListKeyboard.NamesTitle.Text = "Player Name";
            scoreListKeyboard.NamesTitle.Position = new Vector2(20, 550);
            scoreListKeyboard.Names.Font = contentManager.Load<SpriteFont>("font_doodle_small");
            scoreListKeyboard.Names.Position = new Vector2(20, 600);
            scoreListKeyboard.ScoresTitle.Font = contentManager.Load<SpriteFont>("font_doodle_small");
            scoreListKeyboard.ScoresTitle.Text = "Score";
            scoreListKeyboard.ScoresTitle.Position = new Vector2(250, 550);
            scoreListKeyboard.Scores.Font = contentManager.Load<SpriteFont>("font_doodle_small");
            scoreListKeyboard.Scores.Position = new Vector2(250, 600);
            scoreListKeyboard.Data = scoreListKeyboard.LoadFromFile();
            // Cleared so the title screen fills in the label text on its first update.
            scoreListKeyboard.Loaded = false;

            scoreListMouse.Title.Font = contentManager.Load<SpriteFont>("font_doodle_small_bold");
            scoreListMouse.Title.Text = "Mouse Scores";
            scoreListMouse.Title.Position = new Vector2(330, 500);
            scoreListMouse.NamesTitle.Font = contentManager.Load<SpriteFont>("font_doodle_small");
            scoreListMouse.NamesTitle.Text = "Player Name";
            scoreListMouse.NamesTitle.Position = new Vector2(330, 550);
            scoreListMouse.Names.Font = contentManager.Load<SpriteFont>("font_doodle_small");
            scoreListMouse.Names.Position = new Vector2(330, 600);
            scoreListMouse.ScoresTitle.Font = contentManager.Load<SpriteFont>("font_doodle_small");
            scoreListMouse.ScoresTitle.Text = "Score";
            scoreListMouse.ScoresTitle.Position = new Vector2(560, 550);
            scoreListMouse.Scores.Font = contentManager.Load<SpriteFont>("font_doodle_small");
            scoreListMouse.Scores.Position = new Vector2(560, 600);
            scoreListMouse.Data = scoreListMouse.LoadFromFile();
            scoreListMouse.Loaded = false;

            LoadImages();
            LoadSounds();
        }

        private void LoadImages() 
        {
            guy.Image = contentManager.Load<Texture2D>("image_guy_left");
            guyShootingImage = contentManager.Load<Texture2D>("image_guy_shoot");
            fallingPlatform.Image = contentManager.Load<Texture2D>("image_plat02_broken");
            bullet.Image = contentManager.Load<Texture2D>("image_bullet");

            buttons[0].Name = "play";
            buttons[0].X = 209;
            buttons[0].Y = 400;
            buttons[1].Name = "playagain";
            buttons[1].X = 80;
            buttons[1].Y = 450;
            buttons[2].Name = "resume";
            buttons[2].X = 209;
            buttons[2].Y = 440;
            buttons[3].Name = "doodle_jump";
            buttons[3].X = 120;
            buttons[3].Y = 311;
            buttons[4].Name = "paused";
            buttons[4].X = 120;
            buttons[4].Y = 301;
            buttons[5].Name = "game_over";
            buttons[5].X = 108;
            buttons[5].Y = 273;
            buttons[6].Name = "pause";
            buttons[6].X = 585;
            buttons[6].Y = 5;
            buttons[7].Name = "menu";
            buttons[7].X = 350;
            buttons[7].Y = 450;
            buttons[8].Name = "keyboard";
            buttons[8].X = 206;
            buttons[8].Y = 18;
            buttons[9].Name = "mouse";
            buttons[9].X = 402;
            buttons[9].Y = 16;

            for (int i = 0; i < buttons.Length; i++)
            {
                // Each button's texture name is built from its Name, so Name must match an
                // "image_" resource.
                buttons[i].Image = contentManager.Load<Texture2D>("image_" + buttons[i].Name);
                buttons[i].PressedLastFrame = false;
            }

            controlsBox.X = 200;
            controlsBox.Y = 10;
            controlsBox.Image = contentManager.Load<Texture2D>("image_controls_box");

            mouseLock.X = 520;
            mouseLock.Y = 20;
            mouseLock.Image = contentManager.Load<Texture2D>("image_lock_closed");
        }

        private void LoadSounds() 
        {
            for (int i = 0; i < soundPlat.Length; i++)
            {
                // Sound names are numbered from 01, so index 0 loads sound_plat01.
                soundPlat[i] = contentManager.Load<SoundEffect>("sound_plat" + (i + 1).ToString("D2"));
            }

            for (int i = 0; i < soundShoot.Length; i++)
            {
                soundShoot[i] = contentManager.Load<SoundEffect>("sound_shoot" + (i + 1).ToString("D2"));
            }

            soundMonsterJump = contentManager.Load<SoundEffect>("sound_monster_jump");
            soundMonsterShoot = contentManager.Load<SoundEffect>("sound_monster_shoot");
            soundMonsterCrash = contentManager.Load<SoundEffect>("sound_monster_crash");
            soundGameOver = contentManager.Load<SoundEffect>("sound_gameover");
        }

        private bool SessionExpired()
        { 
            infoLabel.Text = "This version of Doodle Jump will expire at " + EXPIRETIME;

            if (DateTime.Compare(DateTime.Now, DateTime.Parse(EXPIRETIME)) >= 0) {
                infoLabel.Text = "This version of Doodle Jump has expired";
                return true;
            }

            return false;
        }

        private void NewGame() 
        {
            jumpSpeed = JUMPHEIGHT;
            fallSpeed = 0;
            score = 0;
            scoreLabel.Text = score.ToString();
            scoreSnapshot = score;
            pauseKeyDown = false;
            guyFallingDown = false;
            guy.Position = new Vector2(274, 760);
            guy.Direction = 'r';

            Random random = new Random();

            for (int i = 0; i < platforms.Length; i++)
            {
                platforms[i].Image = contentManager.Load<Texture2D>("image_plat01");
                // Platforms start stacked 133 pixels apart from y = 0 down, at a random X from 0
                // to 525.
                platforms[i].Position = new Vector2(random.Next(526), i * PLATFORMSPACING);
                platforms[i].Type = 1;
                platforms[i].Enabled = true;
            }

            // The broken platform is parked just off the left edge until a type 2 platform is
            // landed on.
            fallingPlatform.X = -fallingPlatform.Width;
            fallingPlatform.Enabled = false;
            // Clearing these makes the title screen rebuild both score tables the next time it is
            // shown.
            scoreListKeyboard.Loaded = false;
            scoreListMouse.Loaded = false;
        }

        protected override void UnloadContent()
        {
        }

        protected override void Update(GameTime gameTime) 
        {
            // Save the position before any input moves the guy, so ChangeGuyDirection later
            // compares against where he stood at the start of this frame.
            guy.OldPosition = guy.Position;
            UniversalKeyboardInput();
            
            switch (currentState) {
               

                case GameState.Title:
                    // The score text is rebuilt only once after each NewGame or load, not every
                    // frame.
                    if (!scoreListKeyboard.Loaded) {
                        scoreListKeyboard.Names.Text = scoreListKeyboard.GetPlayerNamesString(scoreListKeyboard.Data);
                        scoreListKeyboard.Scores.Text = scoreListKeyboard.GetScoresString(scoreListKeyboard.Data);
                        scoreListKeyboard.Loaded = true;
                    }

                    if (!scoreListMouse.Loaded)
                    {
                        scoreListMouse.Names.Text = scoreListMouse.GetPlayerNamesString(scoreListMouse.Data);
                        scoreListMouse.Scores.Text = scoreListMouse.GetScoresString(scoreListMouse.Data);
                        scoreListMouse.Loaded = true;
                    }
                    
                    if (currentControls != ControlMethod.None) {
                        // Returning to the title always clears the chosen control method and mouse
                        // snapping, so the next run picks a method again.
                        ResetControls();
                    }
                    UpdateControlButtonColor();
                    if (PlayKeyPressed()) {
                        currentState = GameState.Play;
                        NewGame();
                    }
                    if (!IsMouseVisible)
                    {
                        IsMouseVisible = true;
                    }
                    break;

                case GameState.GameOver:
                    SelectControls();
                    UpdateControlButtonColor();
                    if (PlayAgainKeyPressed()) {
                        currentState = GameState.Play;
                        NewGame();
                    }
                    // From the game over screen, either the menu button or Escape returns to the
                    // title.
                    if (inputChecker.RectangleClicked(buttons[7], Mouse.GetState().LeftButton, Color.White)
                        || inputChecker.KeyPressed(Keys.Escape, ref escPressedLastFrame)) {
                        currentState = GameState.Title;
                    }
                    if (!IsMouseVisible)
                    {
                        IsMouseVisible = true;
                    }
                    break;

                case GameState.Play:
                    MovementInput();
                    ShootingInput();
                    PauseResumeInput();
                    // Clicking the pause button pauses the game. PauseResumeInput handles Escape.
                    if (inputChecker.RectangleClicked(buttons[6], Mouse.GetState().LeftButton, Color.White)) {
                        currentState = GameState.Paused;
                    }
                    UpdateControlButtonColor();

                    // Each platform is checked for a collision before it is cycled or moved, so
                    // hits use this frame's starting positions.
                    for (int i = 0; i < platforms.Length; i++) {
                        CheckPlatformCollision(i);
                        CyclePlatform(i);
                        MoveType6Platform(i);

                        if (bullet.Enabled)
                        {
                            CheckBulletCollision(i);
                        }
                    }

                    if (fallingPlatform.Enabled) MoveFallingPlatform();
                    MoveShapes();

                    if (bullet.Enabled) MoveBullet();

                    // The game-over check runs after scrolling, so it sees this frame's final Y.
                    CheckIfGameOver();
                    WrapGuy();
                    ChangeGuyDirection(guy.OldPosition);
                    ExtendLegs();
                    // jumpSpeed is the vertical speed. It drops by 0.4 each Play frame, so a normal
                    // jump of 16 reaches zero after 40 frames. Positive jumpSpeed means rising and
                    // negative means falling.
                    jumpSpeed -= JUMPRATE;
                    if (currentControls == ControlMethod.Keyboard) {
                        // In keyboard mode the cursor is hidden below the header strip, which is
                        // the top 60 pixels, and shown over it so the buttons stay usable.
                        if (Mouse.GetState().Y > 60) {
                            this.IsMouseVisible = false;
                        } else {
                            this.IsMouseVisible = true;
                        }
                    } else {
                        this.IsMouseVisible = true;
                    }
                    // Losing window focus pauses the game.
                    if (!this.IsActive) {
                        currentState = GameState.Paused;
                    }
                    break;

                case GameState.Paused:
                    PauseResumeInput();
                    if (ResumeKeyPressed()) {
                        currentState = GameState.Play;
                    }
                    UpdateControlButtonColor();
                    if (!IsMouseVisible)
                    {
                        IsMouseVisible = true;
                    }
                    break;
                case GameState.Falling:
                    AnimateFalling();
                    WrapGuy();
                    ChangeGuyDirection(guy.OldPosition);
                    fallSpeed += JUMPRATE;
                    break;
            }

            base.Update(gameTime);
        }

        private void UniversalKeyboardInput() 
        {
            KeyboardState keyboardState = Keyboard.GetState();
            if (keyboardState.IsKeyDown(Keys.LeftControl)) {
                // Ctrl+X quits from any state.
                if (Keyboard.GetState().IsKeyDown(Keys.X)) {
                    this.Exit();
                }
            }
        }

        private Boolean PlayKeyPressed() 
        {
            if (inputChecker.RectangleClicked(buttons[0], Mouse.GetState().LeftButton, Color.White)
                || inputChecker.KeyPressed(Keys.Space, ref spacePressedLastFrame)
                || inputChecker.KeyPressed(Keys.Enter, ref enterPressedLastFrame)) {
                return true;
            }
            return false;
        }

        private Boolean PlayAgainKeyPressed() 
        {
            if (inputChecker.RectangleClicked(buttons[1], Mouse.GetState().LeftButton, Color.White)
                || inputChecker.KeyPressed(Keys.Space, ref spacePressedLastFrame)
                || inputChecker.KeyPressed(Keys.Enter, ref enterPressedLastFrame)) {
                return true;
            }
            return false;
        }

        private Boolean ResumeKeyPressed() 
        {
            if (inputChecker.RectangleClicked(buttons[2], Mouse.GetState().LeftButton, Color.White)
                || inputChecker.KeyPressed(Keys.Space, ref spacePressedLastFrame)
                || inputChecker.KeyPressed(Keys.Enter, ref enterPressedLastFrame)) {
                return true;
            }
            return false;
        }

        private void ResetControls() 
        {
            currentControls = ControlMethod.None;
            snapToMouse = false;
        }

        private void UpdateControlButtonColor() 
        {
            switch (currentControls) {
                case ControlMethod.None:
                    buttons[8].Color = Color.Gray;
                    buttons[9].Color = Color.Gray;
                    mouseLock.Color = Color.Gray;
                    break;

                case ControlMethod.Keyboard:
                    buttons[8].Color = Color.Black;
                    buttons[9].Color = Color.Gray;
                    mouseLock.Color = Color.Gray;
                    break;

                case ControlMethod.Mouse:
                    buttons[8].Color = Color.Gray;
                    buttons[9].Color = Color.Black;
                    mouseLock.Color = Color.Black;
                    break;
            }

            switch (snapToMouse) {
                case false:
                    // mouseLock.Type records which lock image is loaded (2 for open, 1 for
                    // closed), so the texture is only reloaded when snapping changes.
                    if (mouseLock.Type != 2)
                    {
                        mouseLock.Image = contentManager.Load<Texture2D>("image_lock_open");
                        mouseLock.Type = 2;
                    }
                    break;
                case true:
                    if (mouseLock.Type != 1)
                    {
                        mouseLock.Image = contentManager.Load<Texture2D>("image_lock_closed");
                        mouseLock.Type = 1;
                    }
                    break;
            }
        }

        private void SelectControls() 
        {
            // Clicks only count on these buttons when the colour passed is black.
            if (inputChecker.RectangleClicked(buttons[8], Mouse.GetState().LeftButton, Color.Black)) {
                currentControls = ControlMethod.Keyboard;
            }
            if (inputChecker.RectangleClicked(buttons[9], Mouse.GetState().LeftButton, Color.Black)) {
                currentControls = ControlMethod.Mouse;
            }
        }

        private void PauseResumeInput() 
        {
            Boolean pauseKeyPressed = false;
            if (inputChecker.KeyPressed(Keys.Escape, ref escPressedLastFrame)) {
                pauseKeyPressed = true;
            }
            // pauseKeyDown stops one held press from toggling Play and Paused on every frame.
            if (!pauseKeyDown) {
                if (pauseKeyPressed) {
                    if (currentState == GameState.Play) {
                        currentState = GameState.Paused;
                    } else if (currentState == GameState.Paused) {
                        currentState = GameState.Play;
                    }
                }
            }
            // Store this frame's result so the next frame only reacts to a new press.
            pauseKeyDown = pauseKeyPressed;
        }

        private void MovementInput() 
        {
            switch (currentControls) {
                case ControlMethod.None:
                    // While no method is chosen, the first movement picks one. Keyboard is checked
                    // first, so if both happen in the same frame, mouse wins because it is
                    // assigned last.
                    if (MovementKeyboardInput()) {
                        currentControls = ControlMethod.Keyboard;
                        // Remember the score at the moment the control method was chosen.
                        scoreSnapshot = score;
                    }
                    // Mouse movement reports true only while snapping is on, so a right click that
                    // turns snapping on is what chooses mouse control.
                    if (MovementMouseInput()) {
                        currentControls = ControlMethod.Mouse;
                        scoreSnapshot = score;
                    }
                    break;

                case ControlMethod.Keyboard:
                    MovementKeyboardInput();
                    break;

                case ControlMethod.Mouse:
                    MovementMouseInput();
                    break;
            }
        }

        private Boolean MovementKeyboardInput() 
        {
            Boolean movementKeyPressed = false;
            if (Keyboard.GetState().IsKeyDown(Keys.A) || Keyboard.GetState().IsKeyDown(Keys.Left)) {
                guy.X -= 10;
                movementKeyPressed = true;
            }
            if (Keyboard.GetState().IsKeyDown(Keys.D) || Keyboard.GetState().IsKeyDown(Keys.Right)) {
                guy.X += 10;
                movementKeyPressed = true;
            }
            return movementKeyPressed;
        }

        private Boolean MovementMouseInput() 
        {
            // A right click toggles whether the guy follows the mouse.
            if (inputChecker.MouseClicked(Mouse.GetState().RightButton, ref mousePressedLastFrame)) {
                if (snapToMouse) {
                    snapToMouse = false;
                } else {
                    snapToMouse = true;
                }
            }

            if (snapToMouse) {
                // Inside the viewport the guy is centred on the cursor. Outside it he is clamped
                // to the edge.
                if (Mouse.GetState().X > 0 && Mouse.GetState().X < graphics.GraphicsDevice.Viewport.Width) {
                    guy.X = (Mouse.GetState().X - (guy.Width / 2));
                } else {
                    if (Mouse.GetState().X < 0) {
                        guy.X = 0;
                        // next line is done to avoid a bug that happens when guy gets stuck to edge
                        guy.OldPosition.X = 0;
                    } else if (Mouse.GetState().X > graphics.GraphicsDevice.Viewport.Width) {
                        guy.X = (graphics.GraphicsDevice.Viewport.Width - guy.Width);
                        guy.OldPosition.X = graphics.GraphicsDevice.Viewport.Width - guy.Width;
                    }
                }
                return true;
            } else {
                return false;
            }
        }

        private void ShootingInput() 
        {
            Boolean shootKeyPressed = false;
            switch (currentControls) {
                case ControlMethod.Keyboard:
                    if (Keyboard.GetState().IsKeyDown(Keys.Space) || Keyboard.GetState().IsKeyDown(Keys.Up)) {
                        shootKeyPressed = true;
                    }
                    break;
                case ControlMethod.Mouse:
                    if (Mouse.GetState().LeftButton == ButtonState.Pressed) {
                        shootKeyPressed = true;
                    }
                    break;
            }
            // Holding shoot while the cursor is over the pause button does not count, so clicking
            // pause never fires.
            if (shootKeyPressed && inputChecker.RectangleHover(buttons[6]) == false) {
                guy.Type = 2;
            } else {
                guy.Type = 1;
            }
            // A bullet fires only on the frame the shoot input goes down, and only if no bullet is
            // already in flight. Holding the key never auto-fires.
            if (!shootKeyDown && guy.Type == 2 && !bullet.Enabled) {
                bullet.X = guy.X + (guy.Width / 2); 
                bullet.Y = guy.Y + (guy.Height / 2);
                bullet.Enabled = true;
                // One of the two shoot sounds is picked at random.
                soundShoot[new Random().Next(2)].Play(0.6f, 0.0f, 0.0f);
            }
            shootKeyDown = shootKeyPressed;
        }

        private void CheckPlatformCollision(int i) 
        {
            // Landing only counts while jumpSpeed is negative. Otherwise the guy would bounce off
            // platforms he passes on the way up through them.
            if (jumpSpeed < 0 && physicsChecker.IsOnTop(guy, platforms[i])) {
                // Jump normal when touching platform normal
                if (platforms[i].Type == 1 || platforms[i].Type == 6) {
                    jumpSpeed = JUMPHEIGHT;
                    RetractLegs();
                    soundPlat[0].Play();
                }

                    // Cause platform to fall when touching fall platform
                else if (platforms[i].Type == 2) {
                    fallingPlatform.Position = platforms[i].Position;
                    fallingPlatform.Enabled = true;
                    platforms[i].Enabled = false;
                    soundPlat[1].Play();
                }

                    // Jump higher when touching trampoline
                else if (platforms[i].Type == 3) {
                    jumpSpeed = SPRINGJUMP;
                    RetractLegs();
                    soundPlat[2].Play();
                }

                    // Disappear when touching disappearing platform
                else if (platforms[i].Type == 4) {
                    platforms[i].Enabled = false;
                    jumpSpeed = JUMPHEIGHT;
                    RetractLegs();
                    soundPlat[3].Play();
                }

                    // Jump highest when touching rocket
                else if (platforms[i].Type == 5) {
                    jumpSpeed = TRAMPJUMP;
                    RetractLegs();
                    soundPlat[4].Play();
                }

                    // Jump normally when touching enemy head
                else if (platforms[i].Type >= 11 && platforms[i].Type < 14) {
                    platforms[i].Enabled = false;
                    jumpSpeed = JUMPHEIGHT;
                    RetractLegs();
                    soundMonsterJump.Play();
                }
            }

            /// Kill Guy when jumping into enemy
            if (jumpSpeed > 0 && physicsChecker.IsOnBottom(guy, platforms[i])){
                if (platforms[i].Type >= 11) {
                    currentState = GameState.Falling;
                    soundMonsterCrash.Play();
                }
            }
        }

        private void CyclePlatform(int i) 
        {
            // A platform is recycled only once it is fully below the visible area.
            if (platforms[i].Y > graphics.GraphicsDevice.Viewport.Height) {
                PlatformChanger platformChanger = new PlatformChanger();
                int lastPlat = platformChanger.LastPlat(i, platforms.Length);
                // The platform moves back to the top only when the one placed before it has come
                // within 500 pixels of the top. Until then it stays below the screen, and this
                // block runs again every frame, re-rolling its type, image and X until the
                // condition holds.
                if (platforms[lastPlat].Y < 500) {
                    platforms[i].Y = platformChanger.ResetToTop(platforms[lastPlat].Y, PLATFORMSPACING);
                }
                // The new type depends on the score and on the type of the previous platform, so
                // difficulty grows as the player climbs.
                platforms[i].Type = platformChanger.NewPlatType(score, platforms[lastPlat].Type);
                platforms[i].Image = contentManager.Load<Texture2D>(platformChanger.NewPlatImage(platforms[i].Type));
                platforms[i].X = platformChanger.NewLeftPos(score, graphics.GraphicsDevice.Viewport.Width, platforms[i].Width);
                platforms[i].Enabled = true;

                /// changed code so type 6 platform doesn't have to be at the back of the array
                if (platforms[i].Type == 6) {
                    platforms[i].Direction = platformChanger.SetDirection();
                }
            }
        }

        private void MoveType6Platform(int i) 
        {
            if (platforms[i].Type == 6) {
                // A moving platform reverses when it crosses either screen edge and then moves 5
                // pixels per frame.
                if (platforms[i].X + platforms[i].Width > graphics.GraphicsDevice.Viewport.Width) {
                    platforms[i].Direction = 'l';
                } else if (platforms[i].X < 0) {
                    platforms[i].Direction = 'r';
                }
                if (platforms[i].Direction == 'l') {
                    platforms[i].X -= 5;
                } else if (platforms[i].Direction == 'r') {
                    platforms[i].X += 5;
                }
            }
        }

        private void CheckBulletCollision(int i) 
        {
            /// Check bullet collision with the enemies
            if (platforms[i].Type >= 11 && platforms[i].Type < 14) {
                if (physicsChecker.BulletIsOnBottom(bullet, platforms[i])) {
                    // A shot monster is moved one width off the left edge instead of being
                    // disabled. It stays there, out of sight, until it scrolls below the screen
                    // and is cycled.
                    platforms[i].X = -platforms[i].Width;
                    // The bullet is used up on a hit, which lets the next shot fire.
                    bullet.Enabled = false;
                    soundMonsterShoot.Play();
                }
            }
        }

        private void MoveFallingPlatform() 
        {
            // The broken platform falls 5 pixels per frame and is switched off once it leaves the
            // bottom of the screen.
            fallingPlatform.Y += 5;
            if (fallingPlatform.Y > graphics.GraphicsDevice.Viewport.Height) {
                fallingPlatform.Enabled = false;
            }
        }

        private void MoveShapes() 
        {
            // Move all platforms down when guy is in the upper half of the screen
            if (guy.Y < (graphics.GraphicsDevice.Viewport.Height / 2) && jumpSpeed > 0) {
                for (int i = 0; i < platforms.Length; i++) {
                    platforms[i].Y += jumpSpeed;
                }
                if (fallingPlatform.Enabled) {
                    fallingPlatform.Y += jumpSpeed;
                }
                // Score grows only while scrolling, by jumpSpeed truncated to an int. For example,
                // jumpSpeed = 15.6 adds 15, and jumpSpeed below 1 adds nothing.
                score += (int)jumpSpeed;
                scoreLabel.Text = score.ToString();
            /// Move guy (instead of map) when guy is in the bottom half of the screen
            } else {
                guy.Y -= jumpSpeed;
            }
        }

        private void MoveBullet() 
        {
            // The bullet rises 30 pixels per frame and is freed once it is fully above the top
            // edge.
            bullet.Y -= 30;
            if (bullet.Y + bullet.Height < 0) {
                bullet.Enabled = false;
            }
        }

        private void CheckIfGameOver() 
        {
            /// fall when guy falls off screen (if total score > 0?)
            if (guy.Y + guy.Height > graphics.GraphicsDevice.Viewport.Height) {
                currentState = GameState.Falling;
                soundGameOver.Play();
            }
        }

        private void AnimateFalling() 
        {
            /// make the platforms rise at three times the rate of the falling in the guy
            for (int i = 0; i < platforms.Length; i++) {
                // fallSpeed grows by 0.4 each frame, and the platforms rise at three times
                // fallSpeed so they appear to fall away faster than the guy.
                platforms[i].Y = platforms[i].Y - (fallSpeed * 3);
            }
            // The guy first rises by fallSpeed until he is above y = 480. Then guyFallingDown
            // latches so he keeps falling until he leaves the screen. If he is already above 480,
            // he falls straight away.
            if (guy.Y < 480 || guyFallingDown) {
                guy.Y = guy.Y + fallSpeed;
                if (guy.Y > graphics.GraphicsDevice.Viewport.Height) {
                    // EndGame changes the state to GameOver, so this runs only once per run.
                    EndGame();
                }
                guyFallingDown = true;
            } else if (!guyFallingDown) {
                guy.Y = guy.Y - fallSpeed;
            }
        }

        private void EndGame() 
        {
            switch (currentControls) {
                case ControlMethod.Keyboard:
                    // Reload the file before saving, so the new score is merged into what is on
                    // disk at that moment.
                    scoreListKeyboard.Data = scoreListKeyboard.LoadFromFile();
                    scoreListKeyboard.SaveHighScore(scoreListKeyboard.Data, score);
                    break;
                case ControlMethod.Mouse:
                    scoreListMouse.Data = scoreListMouse.LoadFromFile();
                    scoreListMouse.SaveHighScore(scoreListMouse.Data, score);
                    // Mouse snapping is turned back on after a mouse run ends.
                    snapToMouse = true;
                    break;
            }
            // The score is only recorded under the control method in use. If no method was chosen,
            // it is shown but never saved.
            yourScoreLabel.Text = "Your Score: " + score.ToString();
            currentState = GameState.GameOver;
        }

        private void WrapGuy()
        {
            if (guy.X + guy.Width < 0) {
                // Horizontal wrap-around. Leaving fully past one edge puts the guy just outside
                // the other edge.
                guy.X = graphics.GraphicsDevice.Viewport.Width;
            } else if (guy.X > graphics.GraphicsDevice.Viewport.Width) {
                guy.X = -guy.Width;
            }
        }

        private void ChangeGuyDirection(Vector2 OldPosition) 
        {
            // If X did not change, the previous direction is kept.
            if (OldPosition.X > guy.X) {
                guy.Direction = 'l';
            } else if (OldPosition.X < guy.X) {
                guy.Direction = 'r';
            }
        }

        private void RetractLegs()
        {
            guy.Image = contentManager.Load<Texture2D>("image_guy_left_crouch");
        }

        private void ExtendLegs()
        {
            // The crouch image set on a bounce stays until jumpSpeed falls below 11. After a normal
            // jump from 16, that takes 13 frames, since 16 - 13 * 0.4 = 10.8.
            if (jumpSpeed < 11) {
                guy.Image = contentManager.Load<Texture2D>("image_guy_left");
            }
        }


        protected override void Draw(GameTime gameTime)
        {
            graphics.GraphicsDevice.Clear(Color.CornflowerBlue);


            spriteBatch.Begin();

            DrawBackground();
            switch (currentState) {
                case GameState.Title:
                    DrawHeader();
                    DrawButtons("doodle_jump");
                    DrawButtons("play");
                    DrawControlsLabel();
                    DrawHighScoreLists();
                    break;
                case GameState.GameOver:
                    DrawHeader();
                    DrawButtons("game_over");
                    DrawButtons("playagain");
                    DrawButtons("menu");
                    DrawControlsIndicator();
                    DrawYourScoreLabel();
                    break;
                case GameState.Play:
                    // Platforms are drawn first and the header last, so the header covers anything
                    // that scrolls under it.
                    DrawPlatforms();
                    DrawGuy();
                    DrawBullet();
                    DrawHeader();
                    DrawScoreLabel();
                    DrawButtons("pause");
                    DrawControlsIndicator();
                    break;
                case GameState.Paused:
                    DrawHeader();
                    DrawButtons("paused");
                    DrawButtons("resume");
                    DrawControlsIndicator();
                    break;
                case GameState.Falling:
                    DrawPlatforms();
                    DrawGuy();
                    DrawHeader();
                    DrawScoreLabel();
                    DrawButtons("pause");
                    DrawControlsIndicator();
                    break;
            }
            DrawInfoLabel();
            spriteBatch.End();

            base.Draw(gameTime);
        }

        private void DrawBackground() 
        {
            spriteBatch.Draw(background, graphics.GraphicsDevice.Viewport.Bounds, Color.White);
        }

        private void DrawHeader()
        {
            spriteBatch.Draw(header, new Vector2(0, 0), Color.White);
        }

        /// <summary>
        /// Buttons are found by name, so two buttons with the same name would both be drawn.
        /// </summary>
        private void DrawButtons(String buttonToDraw)
        {
            for (int i = 0; i < buttons.Length; i++)
            {
                if (buttons[i].Name == buttonToDraw)
                {
                    spriteBatch.Draw(buttons[i].Image, buttons[i].Position, buttons[i].Color);
                }
            }
        }

        private void DrawPlatforms() 
        {
            for (int i = 0; i < platforms.Length; i++) {
                if (platforms[i].Enabled) {
                    spriteBatch.Draw(platforms[i].Image, platforms[i].Position, Color.White);
                }
            }

            if (fallingPlatform.Enabled) {
                spriteBatch.Draw(fallingPlatform.Image, fallingPlatform.Position, Color.White);
            }
        }

        private void DrawGuy() 
        {
            // Type 1 is the normal sprite, mirrored when facing right. Type 2 uses the shooting
            // image, which is never mirrored.
            switch (guy.Type) {
                case 1:
                    if (guy.Direction == 'r') {
                        spriteBatch.Draw(
                            guy.Image,
                            guy.Position,
                            null,
                            Color.White,
                            0f,
                            new Vector2(0, 0),
                            1f,
                            SpriteEffects.FlipHorizontally,
                            0f
                        );
                    } else {
                        spriteBatch.Draw(
                            guy.Image,
                            guy.Position,
                            null,
                            Color.White,
                            0f,
                            new Vector2(0, 0),
                            1f,
                            SpriteEffects.None,
                            0f
                        );
                    }
                    break;

                case 2:
                    spriteBatch.Draw(guyShootingImage, guy.Position, Color.White);
                    break;
            }
        }

        private void DrawBullet() 
        {
            if (bullet.Enabled) {
                spriteBatch.Draw(bullet.Image, bullet.Position, Color.White);
            }
        }

        private void DrawScoreLabel()
        {
            spriteBatch.DrawString(scoreLabel.Font, scoreLabel.Text, scoreLabel.Position, Color.Black);
        }

        private void DrawYourScoreLabel()
        {
            spriteBatch.DrawString(yourScoreLabel.Font, yourScoreLabel.Text, yourScoreLabel.Position, Color.Black);
        }

        private void DrawInfoLabel()
        {
            spriteBatch.DrawString(infoLabel.Font, infoLabel.Text, infoLabel.Position, Color.Black);
        }

        private void DrawControlsLabel() 
        {
            spriteBatch.DrawString(controlsLabel.Font, controlsLabel.Columns[0].Text, controlsLabel.Columns[0].Position, Color.Black);
            spriteBatch.DrawString(controlsLabel.Font, controlsLabel.Columns[1].Text, controlsLabel.Columns[1].Position, Color.Black);
        }

        private void DrawControlsIndicator() 
        {
            spriteBatch.Draw(controlsBox.Image, controlsBox.Position, Color.White);
            DrawButtons("keyboard");
            DrawButtons("mouse");
            spriteBatch.Draw(mouseLock.Image, mouseLock.Position, mouseLock.Color);
        }

        private void DrawHighScoreLists() 
        {
            spriteBatch.DrawString(scoreListKeyboard.Title.Font, scoreListKeyboard.Title.Text, scoreListKeyboard.Title.Position, Color.Black);
            spriteBatch.DrawString(scoreListKeyboard.NamesTitle.Font, scoreListKeyboard.NamesTitle.Text, scoreListKeyboard.NamesTitle.Position, Color.Black);
            spriteBatch.DrawString(scoreListKeyboard.Names.Font, scoreListKeyboard.Names.Text, scoreListKeyboard.Names.Position, Color.Black);
            spriteBatch.DrawString(scoreListKeyboard.ScoresTitle.Font, scoreListKeyboard.ScoresTitle.Text, scoreListKeyboard.ScoresTitle.Position, Color.Black);
            spriteBatch.DrawString(scoreListKeyboard.Scores.Font, scoreListKeyboard.Scores.Text, scoreListKeyboard.Scores.Position, Color.Black);

            spriteBatch.DrawString(scoreListMouse.Title.Font, scoreListMouse.Title.Text, scoreListMouse.Title.Position, Color.Black);
            spriteBatch.DrawString(scoreListMouse.NamesTitle.Font, scoreListMouse.NamesTitle.Text, scoreListMouse.NamesTitle.Position, Color.Black);
            spriteBatch.DrawString(scoreListMouse.Names.Font, scoreListMouse.Names.Text, scoreListMouse.Names.Position, Color.Black);
            spriteBatch.DrawString(scoreListMouse.ScoresTitle.Font, scoreListMouse.ScoresTitle.Text, scoreListMouse.ScoresTitle.Position, Color.Black);
            spriteBatch.DrawString(scoreListMouse.Scores.Font, scoreListMouse.Scores.Text, scoreListMouse.Scores.Position, Color.Black);
        }

        [DllImport("user32.dll")]
        public static extern void SetWindowPos(uint Hwnd, uint Level, int X, int Y, int W, int H, uint Flags);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern uint MessageBox(IntPtr hWnd, String text, String caption, uint type);

    }
}
