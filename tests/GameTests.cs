/*
 * Starts the real game once in a temporary directory and loads every prefixed embedded resource
 * into a dictionary keyed by resource name, shared by all tests in GameTests. Tests build shapes
 * from those textures to check the collision rules, and check that platform kinds map to loaded
 * image keys. InputTests needs no game and checks click detection alone.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace DoodleJump.Tests
{
    // Starts the real game once, in a temporary working directory, and loads every resource on
    // its graphics device. All graphics calls stay on the thread that made the window.
    public class StartedGame : IDisposable
    {
        /// <summary>
        /// The field hides the static System.IO.Directory class inside this type, so the
        /// constructor must write that class's full name.
        /// </summary>
        public readonly string Directory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        public readonly Game Game;
        public readonly Dictionary<string, object> Assets = new Dictionary<string, object>();

        public StartedGame()
        {
            System.IO.Directory.CreateDirectory(Directory);
            // The working directory is switched before the game is created, so files it writes by
            // relative path land in the temporary directory, where the start test looks for both
            // score files.
            System.IO.Directory.SetCurrentDirectory(Directory);
            Game = new Game();
            // The game is stepped three frames before anything is loaded; assets then load on this
            // same thread and device.
            for (int i = 0; i < 3; i++)
                Game.RunOneFrame();

            ResourceContentManager content = new ResourceContentManager(Game.Services, Resources.ResourceManager);
            // Properties whose names lack one of the three prefixes are skipped, so the asset
            // count covers only images, fonts and sounds.
            foreach (var property in typeof(Resources).GetProperties(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic))
            {
                string name = property.Name;
                if (name.StartsWith("image_")) Assets[name] = content.Load<Texture2D>(name);
                else if (name.StartsWith("font_")) Assets[name] = content.Load<SpriteFont>(name);
                else if (name.StartsWith("sound_")) Assets[name] = content.Load<SoundEffect>(name);
            }
        }

        /// <summary>
        /// The cast throws if the key names a font or sound, and the lookup throws if the key was
        /// never loaded.
        /// </summary>
        internal Shape Make(string image, float x, float y)
        {
            return new Shape { Image = (Texture2D)Assets[image], X = x, Y = y, Enabled = true };
        }

        public void Dispose()
        {
            Game.Dispose();
        }
    }

    /// <summary>
    /// xUnit builds one StartedGame for the whole class and passes that same instance to every
    /// test.
    /// </summary>
    public class GameTests : IClassFixture<StartedGame>
    {
        readonly StartedGame started;

        public GameTests(StartedGame started)
        {
            this.started = started;
        }

        [Fact]
        public void StartLoadsEveryResourceDrawsTheTitleAndCreatesBothScoreFiles()
        {
            // 78 is the expected number of prefixed resources; adding or removing one breaks this.
            Assert.Equal(78, started.Assets.Count);
            // The mouse-mode label, measured with the small font, must stay under 340 pixels wide.
            Assert.True(((SpriteFont)started.Assets["font_doodle_small"]).MeasureString("Mouse (Right click to toggle)").X < 340);
            Assert.True(File.Exists(Path.Combine(started.Directory, "DoodleJump-Keyboard.txt")));
            Assert.True(File.Exists(Path.Combine(started.Directory, "DoodleJump-Mouse.txt")));
        }

        [Fact]
        public void LandingNeedsAnEnabledPlatformUnderTheTrimmedFeet()
        {
            PhysicsChecker physics = new PhysicsChecker();
            Shape platform = started.Make("image_plat01", 200, 500);
            // The guy stands at y 420 over the platform at y 500, a position IsOnTop accepts.
            Shape guy = started.Make("image_guy_left", 200, 500 + 10 - 90);

            Assert.True(physics.IsOnTop(guy, platform));
            // Moving the guy so its left edge is 40 pixels before the platform's right edge must
            // no longer count as landing.
            guy.X = platform.X + platform.Width - 40;
            Assert.False(physics.IsOnTop(guy, platform));
            guy.X = 200;
            // Back at the landing position, only Enabled differs, so a disabled platform never
            // carries the guy.
            platform.Enabled = false;
            Assert.False(physics.IsOnTop(guy, platform));
        }

        [Fact]
        public void HeadAndBulletHitAMonsterFromBelow()
        {
            PhysicsChecker physics = new PhysicsChecker();
            Shape monster = started.Make("image_monster01", 200, 500);
            Shape guy = started.Make("image_guy_left", 200, 510);
            Shape bullet = started.Make("image_bullet", 250, 520);

            Assert.True(physics.IsOnBottom(guy, monster));
            // Raising the guy above the monster's top, 490 against 500, no longer counts as a hit
            // from below.
            guy.Y = 490;
            Assert.False(physics.IsOnBottom(guy, monster));
            Assert.True(physics.BulletIsOnBottom(bullet, monster));
            // A bullet exactly at the monster's lower edge does not count, so it must be strictly
            // inside.
            bullet.Y = 500 + monster.Height;
            Assert.False(physics.BulletIsOnBottom(bullet, monster));
            // Positions are restored first, so the last two checks fail only because the monster
            // is disabled.
            guy.Y = 510;
            bullet.Y = 520;
            monster.Enabled = false;
            Assert.False(physics.IsOnBottom(guy, monster));
            Assert.False(physics.BulletIsOnBottom(bullet, monster));
        }

        [Fact]
        public void EveryPlatformKindHasALoadedImage()
        {
            PlatformChanger changer = new PlatformChanger();
            // Each listed kind must name a loaded asset key, so a renamed resource fails here;
            // kinds 7 to 10 are left out.
            foreach (int kind in new[] { 1, 2, 3, 4, 5, 6, 11, 12, 13 })
                Assert.Contains(changer.NewPlatImage(kind), started.Assets.Keys);
            Assert.Equal("image_plat05", changer.NewPlatImage(5));
            Assert.Equal("image_monster02", changer.NewPlatImage(12));
            // Kind 7, not in the list above, maps to the first platform image.
            Assert.Equal("image_plat01", changer.NewPlatImage(7));
        }
    }

    public class InputTests
    {
        [Fact]
        public void MouseClickCountsOnceOnTheReleaseAfterAPress()
        {
            InputChecker input = new InputChecker();
            bool pressedLastFrame = false;

            // The caller owns the flag between calls: press gives false, holding gives false,
            // release gives true and clears the flag, and a second release gives false.
            Assert.False(input.MouseClicked(ButtonState.Pressed, ref pressedLastFrame));
            Assert.False(input.MouseClicked(ButtonState.Pressed, ref pressedLastFrame));
            Assert.True(input.MouseClicked(ButtonState.Released, ref pressedLastFrame));
            Assert.False(input.MouseClicked(ButtonState.Released, ref pressedLastFrame));
        }
    }
}
