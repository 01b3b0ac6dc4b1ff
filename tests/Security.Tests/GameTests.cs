/*
 * Runs FluidGame a few frames at a time and checks it from inside its update loop. Each test
 * passes Run a list of steps; a Script component runs one step per frame ahead of the game's own
 * logic and exits after the last, so assertions placed after Run see the state left by the exit.
 * The constructor points storage at a fresh temp folder, starts each test in trial mode and
 * captures console output, where message boxes are printed. Dispose undoes all three.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using ProjectFluid;
using ProjectFluid_Xbox360Client;
using QUARAREN;
using QUARAREN.IO;
using Xunit;

namespace Security.Tests
{
    public class GameTests : IDisposable
    {
        /// <summary>
        /// Runs one step a frame, in the game's update before the game's own logic, then exits.
        /// </summary>
        private class Script : GameComponent
        {
            private readonly Action[] steps;
            private int frame;

            public Script(Game game, Action[] steps)
                : base(game)
            {
                this.steps = steps;
            }

            public override void Update(GameTime gameTime)
            {
                // frame counts the steps already run; the update after the last step calls Exit,
                // so a game given three steps exits in its fourth update.
                if (frame < steps.Length)
                    steps[frame++]();
                else
                    Game.Exit();
            }
        }

        private readonly string storage = Path.Combine(Path.GetTempPath(), "fluid-storage-" + Guid.NewGuid());
        private readonly StringWriter output = new StringWriter();
        private readonly TextWriter console = Console.Out;

        public GameTests()
        {
            Environment.SetEnvironmentVariable("PROJECTFLUID_STORAGE", storage);
            // Guide's trial flag is static, so every test sets it back before its first run.
            Guide.IsTrialMode = true;
            Console.SetOut(output);
        }

        public void Dispose()
        {
            Console.SetOut(console);
            // A box left open would make the next BeginShowMessageBox throw, so any open box is
            // answered here.
            Guide.AnswerMessageBox();
            // Stop disposes the last GameManager made, so no ApplicationManager is left running
            // for the next test.
            GameManager.Stop();
            if (Directory.Exists(storage))
                Directory.Delete(storage, true);
        }

        private string UserData
        {
            // Where the game keeps the user data inside the selected storage folder.
            get { return Path.Combine(storage, "Entropy-Data", "UserData.bin"); }
        }

        /// <summary>
        /// Games that ran are kept, not disposed: disposing quits SDL, and Mesa's GLX crashes when
        /// SDL opens a window again in the same process.
        /// </summary>
        private static readonly List<FluidGame> games = new List<FluidGame>();

        private static void Run(params Action[] steps)
        {
            FluidGame game = new FluidGame();
            games.Add(game);
            game.Components.Add(new Script(game, steps));
            // Returns only after the game exits, so code after Run sees the saved and stopped
            // state.
            game.Run();
        }

        /// <summary>
        /// Writes user data in the layout the game reads: version, music volume, no-vibration,
        /// quality, sound volume, y-inverted, then the sensitivity from version 3 on, the highest
        /// level, and from version 2 on the 100 achievement flags.
        /// </summary>
        private void WriteUserData(int version, int sensitivity, int maxLevelIndex)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(UserData));
            StreamOperator so = FileStreamOperator.GetSaveStream(UserData, null);
            so.Write(version);
            so.Write(0.25f);
            so.Write(true);
            so.Write(2);
            so.Write(0.5f);
            so.Write(true);
            if (version >= 3)
                so.Write(sensitivity);
            so.Write(maxLevelIndex);
            if (version >= 2)
                for (int i = 0; i < 100; i++)
                    so.Write(i % 3 == 0);
            so.Close();
        }

        /// <summary>
        /// Expects the settings that WriteUserData writes; with flagsSet false every achievement
        /// must be off, as with version 1 data.
        /// </summary>
        private static void AssertLoaded(int sensitivity, int maxLevelIndex, bool flagsSet)
        {
            Assert.Equal(0.25f, GameManager.GameSettings.MusicVolume);
            Assert.True(GameManager.GameSettings.NoVibration);
            Assert.Equal(2, GameManager.GameSettings.Quality);
            Assert.Equal(0.5f, GameManager.GameSettings.SoundVolume);
            Assert.True(GameManager.GameSettings.YInverted);
            Assert.Equal(sensitivity, GameManager.GameSettings.ControllerSensitivity);
            Assert.Equal(maxLevelIndex, GameManager.MaxLevelIndex);
            Assert.Equal(100, GameManager.UnlockedAchievments.Length);
            for (int i = 0; i < 100; i++)
                Assert.Equal(flagsSet && i % 3 == 0, GameManager.UnlockedAchievments[i]);
        }

        [Fact]
        public void StartOpensStorageAndLoadsTheUserData()
        {
            WriteUserData(3, 5, 7);

            // Checks start in the second frame, after the game has been through one full update.
            Run(() => { },
                () =>
                {
                    AssertLoaded(5, 7, true);
                    Assert.True(ApplicationManager.IsRunning);
                    Assert.True(GameManager.IsTrialMode);
                },
                () => { });

            // Exiting stopped the ApplicationManager and ended the log.
            Assert.False(ApplicationManager.IsRunning);
            Assert.Contains(GameManager.Logger.Logging, entry => entry.StartsWith("Logging ended at "));
        }

        [Theory]
        [InlineData(1)]
        [InlineData(2)]
        public void OlderUserDataLoadsWithTheMiddleSensitivity(int version)
        {
            WriteUserData(version, 5, 4);

            // Versions 1 and 2 carry no sensitivity, so the default 3 is expected; version 1 also
            // carries no achievement flags.
            Run(() => { }, () => AssertLoaded(3, 4, version >= 2));
        }

        [Fact]
        public void ExitSavesTheUserDataOnlyOutsideTrial()
        {
            // In trial mode nothing is saved on exit, so no file is made.
            Run(() => { }, () => GameManager.GameSettings.ControllerSensitivity = 4);
            Assert.False(File.Exists(UserData));

            Guide.IsTrialMode = false;
            Run(() => { },
                () =>
                {
                    Assert.False(GameManager.IsTrialMode);
                    GameManager.GameSettings.MusicVolume = 0.75f;
                    GameManager.GameSettings.ControllerSensitivity = 2;
                    GameManager.MaxLevelIndex = 9;
                    GameManager.UnlockedAchievments[99] = true;
                });

            // The file holds version 3 and the values set in this run. Everything this run left
            // unset holds a new player's defaults, since no file existed before the run.
            StreamOperator so = FileStreamOperator.GetLoadStream(UserData, null);
            Assert.Equal(3, so.ReadInt32());
            Assert.Equal(0.75f, so.ReadSingle());
            Assert.False(so.ReadBoolean());
            Assert.Equal(0, so.ReadInt32());
            Assert.Equal(1.0f, so.ReadSingle());
            Assert.False(so.ReadBoolean());
            Assert.Equal(2, so.ReadInt32());
            Assert.Equal(9, so.ReadInt32());
            for (int i = 0; i < 100; i++)
                Assert.Equal(i == 99, so.ReadBoolean());
            // Nothing follows the 100 flags.
            Assert.Equal(so.StreamPosition, new FileInfo(UserData).Length);
            so.Close();

            // A third run loads what the second one saved.
            Run(() => { }, () =>
            {
                Assert.Equal(2, GameManager.GameSettings.ControllerSensitivity);
                Assert.Equal(9, GameManager.MaxLevelIndex);
                Assert.True(GameManager.UnlockedAchievments[99]);
            });
        }

        [Fact]
        public void MissingStorageAsksForItThenSelectsAgain()
        {
            string file = storage + ".file";
            File.WriteAllText(file, "");
            // A folder beneath a regular file can't be created, so selecting storage fails.
            Environment.SetEnvironmentVariable("PROJECTFLUID_STORAGE", Path.Combine(file, "storage"));
            try
            {
                Run(() => { },
                    () => Assert.False(Directory.Exists(storage)),
                    () =>
                    {
                        // The message was shown in the last frame and answered in this one.
                        Assert.Contains("Storage Device Required", output.ToString());
                        // From here on selection can succeed; the next step expects it to have
                        // been tried again.
                        Environment.SetEnvironmentVariable("PROJECTFLUID_STORAGE", storage);
                    },
                    () => Assert.True(Directory.Exists(Path.Combine(storage, "Entropy-Data"))));
            }
            finally
            {
                File.Delete(file);
            }

            string shown = output.ToString();
            Assert.Contains("Storage Device Required", shown);
            // The first and last matches sit at the same index, so the message was printed only
            // once.
            Assert.Equal(shown.IndexOf("Storage Device Required"), shown.LastIndexOf("Storage Device Required"));
        }

        [Fact]
        public void FailedSaveShowsStorageDeviceError()
        {
            Guide.IsTrialMode = false;

            Run(() => { }, () =>
            {
                // A save that fails midway closes the file it opened.
                GameManager.UnlockedAchievmentsLoaded(new bool[10]);
                GameManager.FileStreamProvider.SaveUserData();
                // Opening with FileShare.None fails if any handle on the file is still open.
                new FileStream(UserData, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Close();
                // Puts back a 100-flag array, so the later save fails only because of the deleted
                // folder.
                GameManager.UnlockedAchievmentsLoaded(new bool[100]);
            }, () =>
            {
                // With the storage folder gone, the next save can't write its file.
                Directory.Delete(Path.Combine(storage, "Entropy-Data"), true);
                GameManager.FileStreamProvider.SaveUserData();

                // The box stays open until an update answers it, so it is still visible within
                // this step.
                Assert.True(Guide.IsVisible);
                Assert.Contains("Storage Device Error", output.ToString());
                Assert.Contains(GameManager.Logger.Logging, entry => entry.Contains("[Exception]") && entry.Contains("SaveUserData()"));
            });
        }

        /// <summary>
        /// A virtual game controller, attached in the libSDL2 that MonoGame loaded. What is set on
        /// it reaches GamePad when the game's next frame pumps SDL's events.
        /// </summary>
        private class VirtualPad
        {
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            private delegate int AttachVirtual(int type, int axes, int buttons, int hats);
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            private delegate IntPtr Open(int deviceIndex);
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            private delegate int SetAxis(IntPtr joystick, int axis, short value);
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            private delegate int SetButton(IntPtr joystick, int button, byte value);

            /// <summary>
            /// Button and axis indices follow SDL's game controller order.
            /// </summary>
            public const int A = 0, DPadUp = 11, DPadDown = 12, LeftX = 0, LeftY = 1, RightX = 2, RightY = 3;

            private readonly IntPtr joystick;

            public VirtualPad()
            {
                // SDL_JOYSTICK_TYPE_GAMECONTROLLER with the controller's 6 axes and 15 buttons.
                int index = Function<AttachVirtual>("SDL_JoystickAttachVirtual")(1, 6, 15, 0);
                joystick = Function<Open>("SDL_JoystickOpen")(index);
                // SDL_JoystickOpen gives a null pointer when it fails.
                Assert.NotEqual(IntPtr.Zero, joystick);
            }

            private static T Function<T>(string name)
            {
                // Reads, by reflection, the handle of the SDL library that MonoGame loaded from
                // its internal Sdl type, so these calls reach the same SDL that the game polls.
                IntPtr library = (IntPtr)typeof(Game).Assembly.GetType("Sdl").GetField("NativeLibrary").GetValue(null);
                return Marshal.GetDelegateForFunctionPointer<T>(NativeLibrary.GetExport(library, name));
            }

            public void Axis(int axis, short value)
            {
                Function<SetAxis>("SDL_JoystickSetVirtualAxis")(joystick, axis, value);
            }

            public void Button(int button, bool pressed)
            {
                Function<SetButton>("SDL_JoystickSetVirtualButton")(joystick, button, (byte)(pressed ? 1 : 0));
            }
        }

        /// <summary>
        /// The look response the test expects: the axis raised to the power 1.8 with its sign kept,
        /// times 3 and the sensitivity factor. For an axis of 0.5 and factor 2.4 this is about
        /// 0.287 × 7.2 ≈ 2.07.
        /// </summary>
        private static float Curve(float axis, float factor)
        {
            return Math.Sign(axis) * (float)Math.Pow(Math.Abs(axis), 1.8) * 3.0f * factor;
        }

        [Fact]
        public void InputFollowsTheFirstPadThatGivesInput()
        {
            VirtualPad one = null, two = null;
            IInputManager input = null;
            // An idle frame. A pad change made in one step reaches GamePad when the next frame
            // pumps SDL's events, and the input read in that frame is checked one step later.
            Action wait = () => { };

            try
            {
                Run(() =>
                    {
                        one = new VirtualPad();
                        two = new VirtualPad();
                        input = GameManager.Input;
                    },
                    () =>
                    {
                        GameManager.GameSettings.ControllerSensitivity = 5;
                        // Only pad two gives input, so the input manager is expected to follow it.
                        two.Button(VirtualPad.A, true);
                    },
                    wait,
                    () =>
                    {
                        Assert.Equal(PlayerIndex.Two, input.PlayerIndex);
                        Assert.True(input.KeyDown_MenuAccept);
                        Assert.True(input.KeyDown_PlayerJump);
                        two.Button(VirtualPad.A, false);
                        // Pad one now presses A, but the input keeps following pad two, whose A
                        // was released, so MenuAccept turns false.
                        one.Button(VirtualPad.A, true);
                        // 16384 is about half of SDL's axis range, which gives a right-stick X
                        // near 0.5.
                        two.Axis(VirtualPad.RightX, 16384);
                        two.Axis(VirtualPad.RightY, -30000);
                        // SDL's negative Y points up; the test expects it to show as a positive
                        // thumbstick Y.
                        two.Axis(VirtualPad.LeftY, -20000);
                        two.Button(VirtualPad.DPadDown, true);
                    },
                    wait,
                    () =>
                    {
                        GamePadState state = GamePad.GetState(PlayerIndex.Two);
                        Assert.Equal(PlayerIndex.Two, input.PlayerIndex);
                        Assert.False(input.KeyDown_MenuAccept);
                        // Sensitivity 5 is expected to give the factor 2.4; the curve is computed
                        // from the state GamePad reports and compared to four decimals.
                        Assert.Equal(Curve(state.ThumbSticks.Right.X, 2.4f), input.PlayerRotate.X, 4);
                        Assert.Equal(Curve(state.ThumbSticks.Right.Y, 2.4f), input.PlayerRotate.Y, 4);
                        Assert.True(state.ThumbSticks.Left.Y > 0.0f);
                        // Movement is expected to be the left stick exactly as GamePad reports it,
                        // unscaled.
                        Assert.Equal(state.ThumbSticks.Left, input.PlayerMove);
                        Assert.True(input.KeyDown_MenuUp);
                        Assert.True(input.KeyDown_MenuDown);
                        Assert.False(input.KeyDown_MenuLeft);

                        GameManager.GameSettings.ControllerSensitivity = 1;
                        GameManager.DebugKeysGamepadDebug = true;
                        two.Button(VirtualPad.DPadDown, false);
                    },
                    wait,
                    () =>
                    {
                        GamePadState state = GamePad.GetState(PlayerIndex.Two);
                        // Sensitivity 1 is expected to give the factor 0.4.
                        Assert.Equal(Curve(state.ThumbSticks.Right.X, 0.4f), input.PlayerRotate.X, 4);
                        // Debug mode drops movement even though the left stick is still pushed.
                        Assert.Equal(Vector2.Zero, input.PlayerMove);
                        Assert.True(input.KeyDown_MenuDown);
                    });
            }
            finally
            {
                // The debug flag is static, so it is reset even when an assertion fails.
                GameManager.DebugKeysGamepadDebug = false;
            }
        }

        [Fact]
        public void SizeChangesTheBackBufferAndTheCameraFollows()
        {
            IGameScreen screen = null;
            // CreatePerspectiveFieldOfView puts yScale/aspect in M11 and yScale in M22, so their
            // ratio is the aspect ratio; 800 by 600 gives about 1.333.
            Func<float> aspectRatio = () => GameManager.Camera.Projection.M22 / GameManager.Camera.Projection.M11;

            Run(() => screen = GameManager.Screen, () =>
            {
                screen.SetSize(800, 600);
                Assert.Equal(800, GameManager.Graphics.GraphicsDevice.PresentationParameters.BackBufferWidth);
                Assert.Equal(600, screen.Height);
                Assert.Equal(800f / 600f, aspectRatio(), 4);

                // Setting Width alone keeps the height at 600, so the ratio becomes 2.0.
                screen.Width = 1200;
                Assert.Equal(1200, screen.Width);
                Assert.Equal(1200f / 600f, aspectRatio(), 4);

                // A height of 400 with width 1200 gives 3.0; the camera is expected to follow each
                // single setter, not only SetSize.
                screen.Height = 400;
                Assert.Equal(400, GameManager.Graphics.GraphicsDevice.PresentationParameters.BackBufferHeight);
                Assert.Equal(1200f / 400f, aspectRatio(), 4);
            });
        }

        [Fact]
        public void FileStreamProviderOpensTheTitleFiles()
        {
            // The game looks for its title files in the application's base folder, so this test
            // writes them there.
            string title = AppContext.BaseDirectory;
            Directory.CreateDirectory(Path.Combine(title, "Levels"));
            // Each file holds one int, 1 to 3 in this order, so each read shows which file a
            // provider method opened; level 7 maps to Levels/7.level.
            string[] files = { Path.Combine(title, "Levels", "7.level"), Path.Combine(title, "GameConstants.bin"), Path.Combine(title, "Materials.bin") };
            for (int i = 0; i < files.Length; i++)
            {
                StreamOperator so = FileStreamOperator.GetSaveStream(files[i], null);
                so.Write(i + 1);
                so.Close();
            }

            try
            {
                Run(() =>
                {
                    Assert.Equal(1, GameManager.FileStreamProvider.GetLevelLoadStream(7).ReadInt32());
                    Assert.Equal(2, GameManager.FileStreamProvider.GetConfigStream().ReadInt32());
                    Assert.Equal(3, GameManager.FileStreamProvider.GetMaterialStream().ReadInt32());
                });
            }
            finally
            {
                // Deleting Levels also removes the level file, files[0].
                Directory.Delete(Path.Combine(title, "Levels"), true);
                File.Delete(files[1]);
                File.Delete(files[2]);
            }
        }
    }
}
