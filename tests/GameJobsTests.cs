/*
 * Drives one shared, running game along a player's path and checks what each step changes. The
 * virtual pad and keyboard events go through GameHost, and private game fields are read by
 * reflection inside host.On, so every read happens on the game's own thread. ByName orders the
 * tests by method name, and each Job starts in the state the one before it left, so reordering,
 * renaming or skipping a Job can break the ones after it. Job13 is the exception: it runs this
 * assembly as a separate program through Main, with a game of its own.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using GameTemplateUpdated;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Storage;
using SynapseGaming.LightingSystem.Rendering;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;
using YEngine;

namespace Tests
{
    /// <summary>
    /// Runs test cases in the order of their method names.
    /// </summary>
    public class ByName : ITestCaseOrderer
    {
        /// <summary>
        /// Sorts by the test method's name alone. Test classes and arguments play no part, so the
        /// numbering in the Job names sets the run order.
        /// </summary>
        public IEnumerable<T> OrderTestCases<T>(IEnumerable<T> testCases) where T : ITestCase
        {
            return testCases.OrderBy(testCase => testCase.TestMethod.Method.Name);
        }
    }

    /// <summary>
    /// The game's jobs, tried on one running game with the virtual pad, in the order a player
    /// meets them; each starts where the one before it ended.
    /// </summary>
    [Collection("Game")]
    [TestCaseOrderer("Tests.ByName", "Tests")]
    public class GameJobsTests
    {
        /// <summary>
        /// xunit gives every test in the "Game" collection the same GameHost. A new GameJobsTests
        /// is built for each test, but the game, its screens and its static state carry over from
        /// test to test.
        /// </summary>
        private readonly GameHost host;

        public GameJobsTests(GameHost host)
        {
            this.host = host;
        }

        /// <summary>
        /// Only the fetch of the private field runs on the game thread. Callers then read members
        /// of the returned menu, such as MenuScreenList, directly from the test thread.
        /// </summary>
        private MenuSysteme Menu
        {
            get { return host.On(g => (MenuSysteme)GameHost.Field(g, "MainMenuSystem")); }
        }

        /// <summary>
        /// The tests expect 0 on the start screen, 1 on the main menu, 2 on the screen after the
        /// menu's second item and 3 on the options screen.
        /// </summary>
        private int Screen
        {
            get { return host.On(g => (int)GameHost.Field(g, "ActiveScreenNumber")); }
        }

        private LevelManager Levels
        {
            get { return host.On(g => (LevelManager)GameHost.Field(g, "levelManager")); }
        }

        /// <summary>
        /// Whether the high score file is in the game's storage container.
        /// </summary>
        private bool ScoresSaved
        {
            // This only works once LevelManager.storageDevice has been chosen, which Job03 does.
            // The container is opened and disposed inside the same game-thread action.
            get
            {
                return host.On(g =>
                {
                    using (StorageContainer container = HighScores.OpenContainer(LevelManager.storageDevice, "ZalvetiasErrands"))
                        return container.FileExists("highscores.lst");
                });
            }
        }

        /// <summary>
        /// From a started level to play: skips the script scene and leaves the objective screen.
        /// </summary>
        private void PlayLevel()
        {
            // If the script scene is already done, as on a replay, nothing is pressed. Otherwise,
            // the first A skips the scene to the objective screen and the second A leaves it. The
            // last wait needs both Run and the flag, because Run alone was already true before the
            // presses.
            host.WaitForState("Run");
            if (!host.On(g => SceneEnv.LevelScriptSceneDone))
            {
                host.Press(Buttons.A);
                host.WaitForState("ObjectiveScreen");
                host.Press(Buttons.A);
                host.WaitUntil(g => GameHost.Field(g, "gameState").ToString() == "Run" && SceneEnv.LevelScriptSceneDone);
            }
        }

        private void PullTrigger()
        {
            // Axis 5 is a trigger, per GameHost.Axis. 32000 is near the top of the short range, so
            // the pad reports RightTrigger down. It is held three frames so the game's update
            // reads the shot.
            host.Axis(5, 32000);
            host.WaitUntil(g => GamePad.GetState(PlayerIndex.One).IsButtonDown(Buttons.RightTrigger));
            host.Frames(3);
            // -32768 is the lowest short value, which releases the trigger fully. The wait makes
            // sure the next pull is seen as a new press.
            host.Axis(5, -32768);
            host.WaitUntil(g => GamePad.GetState(PlayerIndex.One).IsButtonUp(Buttons.RightTrigger));
        }

        [Fact]
        public void Job01_StartUpShowsTheSplashThenTheStartScreen()
        {
            // GameHost's constructor returns after the first update, so the splash may still be
            // running here. The wait covers it.
            host.WaitForState("StartScreen");
            Assert.True(SynapseGaming.LightingSystem.Core.SplashScreenGameComponent.DisplayComplete);
        }

        [Fact]
        public void Job02_BackOnTheStartScreenAsksToLeaveAndBCancels()
        {
            // Press waits until the release has been read for four frames, so the static
            // confirmExit flag can be checked right after it.
            host.Press(Buttons.Back);
            Assert.True(LevelManager.confirmExit);
            host.Press(Buttons.B);
            Assert.False(LevelManager.confirmExit);
            Assert.Equal("StartScreen", host.State);
        }

        [Fact]
        public void Job03_AOnTheStartScreenChoosesStorageAndOpensTheMainMenu()
        {
            // The pool is seeded with a one-entry list, so the last assertion shows the count the
            // game sets once storage is chosen.
            GlobalVariablePool.Add("HighScoreData", new HighScoreData(1));
            host.Press(Buttons.A);
            host.WaitForState("Menu");
            Assert.Equal(1, Screen);
            Assert.Equal(DecisionState.Accepted, LevelManager.decisionState);
            Assert.NotNull(LevelManager.storageDevice);
            Assert.Equal(LevelManager.HighScoreCount, ((HighScoreData)GlobalVariablePool.GetValue("HighScoreData")).Count);
        }

        [Fact]
        public void Job04_OptionsSwitchVibrationAndBackReturns()
        {
            // The main menu's second item opens the options screen. Two more downs reach its third
            // item, and each A flips vibration, off and then back on, so later jobs run with
            // vibration on.
            host.Press(Buttons.DPadDown);
            host.Press(Buttons.A);
            Assert.Equal(3, Screen);
            host.Press(Buttons.DPadDown);
            host.Press(Buttons.DPadDown);
            host.Press(Buttons.A);
            Assert.False(Engine.IsVibrationOn);
            Assert.False(Menu.MenuScreenList[3].lstMenuItems[2].IsSubItemOn);
            host.Press(Buttons.A);
            Assert.True(Engine.IsVibrationOn);
            host.Press(Buttons.Back);
            Assert.Equal(1, Screen);
        }

        [Fact]
        public void Job05_TrialOffersUnlockButSellsNothingAndKeepsExpertLocked()
        {
            // In trial mode the main menu has five items. Job10 expects four once the game is
            // bought.
            Assert.Equal(5, Menu.MenuScreenList[1].lstMenuItems.Count);
            host.Press(Buttons.DPadUp);
            host.Press(Buttons.A);
            Assert.True(Guide.IsTrialMode);
            Assert.Equal(1, Screen);

            // Down and A open screen 2, the mode list. A on its second item leaves the level
            // manager unset. The last DPadUp puts the cursor back on the first item for Job06.
            host.Press(Buttons.DPadDown);
            host.Press(Buttons.A);
            Assert.Equal(2, Screen);
            host.Press(Buttons.DPadDown);
            host.Press(Buttons.A);
            Assert.Equal(LevelManagerState.NotSet, Levels.levelManagerState);
            host.Press(Buttons.DPadUp);
        }

        [Fact]
        public void Job06_NormalModeLoadsTheLevelAndPlaysIt()
        {
            // This A selects the first mode item that Job05 left highlighted.
            host.Press(Buttons.A);
            host.WaitForState("Run");
            // The assertion after this wait only checks zombies that are walking when it runs.
            // Each of them must still be heading for its own scriptCenter.
            host.WaitUntil(g => SceneEnv.lstZombies.Exists(zombie => zombie.state == ZombieState.Walk));
            Assert.All(host.On(g => SceneEnv.lstZombies.FindAll(zombie => zombie.state == ZombieState.Walk)),
                walker => Assert.Equal(walker.scriptCenter, walker.targetPosition));
            PlayLevel();
            Assert.Equal(StateOfGame.Gameplay, Engine.StateOfGame);
            Assert.Equal(GameTheme.Adventure, SceneEnv.gameTheme);
            Assert.True(host.On(g => ((Level)GameHost.Field(g, "level1"))[1].Visible));
        }

        [Fact]
        public void Job07_StickMovesTriggerFiresShoulderBrightensTheTorch()
        {
            // The Player reference is fetched once. Every read of its members after that is
            // wrapped in host.On, so it happens on the game thread.
            Player player = host.On(g => (Player)GameHost.Field(g, "player"));
            Vector3 start = host.On(g => player.currentGun.body.Position);
            // -32000 on axis 1 shows up as a Left.Y above 0.5, so a negative SDL value pushes the
            // stick up. Thirty frames of holding it must move the gun body.
            host.Axis(1, -32000);
            host.WaitUntil(g => GamePad.GetState(PlayerIndex.One).ThumbSticks.Left.Y > 0.5f);
            host.Frames(30);
            host.Axis(1, 0);
            host.WaitUntil(g => GamePad.GetState(PlayerIndex.One).ThumbSticks.Left.Y == 0);
            Assert.NotEqual(start, host.On(g => player.currentGun.body.Position));

            // The shot is taken only when no reload is running, so one pull must take exactly one
            // bullet: bullets - 1.
            host.WaitUntil(g => !SceneEnv.IsReloadingGun);
            int bullets = host.On(g => player.currentGun.totalbullets);
            PullTrigger();
            Assert.Equal(bullets - 1, host.On(g => player.currentGun.totalbullets));
            Assert.Contains(host.On(g => player.currentGun.lstbullet), bullet => bullet.isActive);

            float intensity = host.On(g => SceneEnv.spotLightOfHero.Intensity);
            host.Press(Buttons.RightShoulder);
            // One RightShoulder press adds 0.1 to the hero spotlight's intensity. The check uses 3
            // decimal places, so 0.5 must become 0.6, for example.
            Assert.Equal(intensity + 0.1f, host.On(g => SceneEnv.spotLightOfHero.Intensity), 3);
        }

        [Fact]
        public void Job07b_TheSixthShotReloadsFromAMagazine()
        {
            Player player = host.On(g => (Player)GameHost.Field(g, "player"));
            int magazines = host.On(g => player.pistol.totalmags);
            // The loop condition is read again on the game thread after every shot. It ends once
            // the count reaches 0. The game then refills to 6, and that refill must take one
            // magazine.
            while (host.On(g => player.pistol.totalbullets) > 0)
                PullTrigger();
            host.WaitUntil(g => player.pistol.totalbullets == 6);
            Assert.Equal(magazines - 1, host.On(g => player.pistol.totalmags));
        }

        [Fact]
        public void Job07c_ZombiesSpawnHidingOnTheRoofsAndJumpDownWhenThePlayerComes()
        {
            // First checks that at least one spawned zombie is hiding on a roof and is not set
            // invisible.
            host.WaitUntil(g => SceneEnv.totalZombiesGenerated > 0);
            Assert.True(host.On(g => SceneEnv.lstZombies.Exists(zombie => zombie.state == ZombieState.Hide &&
                zombie.body.AnimationSceneObject.Visibility != SynapseGaming.LightingSystem.Core.ObjectVisibility.None)));

            Player player = host.On(g => (Player)GameHost.Field(g, "player"));
            Vector3 start = host.On(g => player.currentGun.body.Position);
            Zombie jumper = host.On(g => SceneEnv.lstZombies.Find(zombie => zombie.state == ZombieState.Hide));
            Vector3 roof = host.On(g => jumper.body.position);
            // Moving the player's gun body onto the hider's ground spot makes it jump. The roof
            // position is recorded first so the fall can be measured against it.
            host.On(g => player.currentGun.body.Position = jumper.vectorPositionOnGround);
            host.WaitUntil(g => jumper.state == ZombieState.Jump);
            float drift = 0;
            // Only the X and Z distance from the roof is tracked, so the fall itself does not
            // count. A body at (3, 2, 4) under a roof at (3, 12, 4) gives a drift of 0. The
            // largest drift seen must round to 0 at two decimals, and the player is then moved
            // back.
            while (host.On(g => jumper.state == ZombieState.Jump))
                drift = System.Math.Max(drift, host.On(g => new Vector2(jumper.body.position.X - roof.X, jumper.body.position.Z - roof.Z).Length()));
            Assert.Equal(0f, drift, 2);
            host.On(g => player.currentGun.body.Position = start);
        }

        [Fact]
        public void Job07d_SlidingZombiesSpawnOnTheFirstPlay()
        {
            // This uses a 30-second limit instead of WaitUntil's default of 120.
            host.WaitUntil(g => SceneEnv.lstSlidingZombies.Exists(zombie => zombie.IsAlive), 30);
        }

        [Fact]
        public void Job08_DyingEndsTheLevelAReplaysItAndYStartsPlay()
        {
            // Setting Health to 0 kills the player. The end screen then offers a retry, and A
            // resets health to 100 on the objective screen. Y there starts play, which can be
            // checked right after Press returns.
            host.On(g => Player.Health = 0);
            host.WaitForState("LevelEndScreen");
            Assert.Equal("You Died! Try Again?", host.On(g => GameHost.Field(g, "levelEndScreenText")));
            host.Press(Buttons.A);
            host.WaitForState("ObjectiveScreen");
            Assert.Equal(100f, Player.Health);
            host.Press(Buttons.Y);
            Assert.Equal("Run", host.State);
        }

        [Fact]
        public void Job09_TrialEndsAfterTheEighthDiamond()
        {
            // Eight diamonds end the trial. The game must go back to the start screen with the
            // level manager reset and the level hidden, and no high score file may be written.
            host.On(g => SceneEnv.NoOfDiamondsCollected = 8);
            host.WaitForState("StartScreen");
            Assert.Equal(0, Screen);
            Assert.Equal(LevelManagerState.NotSet, Levels.levelManagerState);
            Assert.False(host.On(g => ((Level)GameHost.Field(g, "level1"))[1].Visible));
            Assert.False(ScoresSaved);
        }

        [Fact]
        public void Job10_BoughtGameCompletesTheLevelAndOpensTheShop()
        {
            // Turning off simulated trial mode makes the game count as bought. Three frames give
            // the menus time to rebuild to four items and to unlock the second mode.
            Guide.SimulateTrialMode = false;
            host.Frames(3);
            Assert.Equal(4, Menu.MenuScreenList[1].lstMenuItems.Count);
            Assert.False(Menu.MenuScreenList[2].lstMenuItems[1].IsLocked);

            // From the start screen, the first A opens the main menu, the second opens the mode
            // list and the third starts normal mode. Ten diamonds then complete the level and open
            // the shop.
            host.Press(Buttons.A);
            host.Press(Buttons.A);
            host.Press(Buttons.A);
            PlayLevel();
            host.On(g => SceneEnv.NoOfDiamondsCollected = 10);
            host.WaitForState("Shoppingscreen");
            host.Press(Buttons.DPadRight);
            Assert.True(Player.lstMachineItem[1].isSelected);
            host.Press(Buttons.DPadLeft);
            Assert.Equal(0, Player.selectedGunItem);

            int batteries = host.On(g => SceneEnv.NoOfBatteriesPresent);
            // With 250 money, A buys one battery for 200, leaving 50. A second A with 50 left
            // changes neither the money nor the battery count.
            host.On(g => Player.MoneyLeft = 250);
            host.Press(Buttons.A);
            Assert.Equal(50, Player.MoneyLeft);
            Assert.Equal(batteries + 1, SceneEnv.NoOfBatteriesPresent);
            host.Press(Buttons.A);
            Assert.Equal(50, Player.MoneyLeft);
            Assert.Equal(batteries + 1, SceneEnv.NoOfBatteriesPresent);

            host.On(g => Player.MoneyLeft = 500);
            // The A key is held for more than ten frames, yet 500 ends at 300. That is a single
            // 200 charge, however many frames the key stays down.
            host.Key(Keys.A, true);
            host.Frames(10);
            host.Key(Keys.A, false);
            Assert.Equal(300, Player.MoneyLeft);

            // X leaves the shop, which ends on the level end screen that Job10a reads.
            host.Press(Buttons.X);
            host.WaitForState("LevelEndScreen");
        }

        [Fact]
        public void Job10a_TheLevelEndUnlocksTheCarnival()
        {
            Assert.Equal("Play Again to Unlock More", host.On(g => GameHost.Field(g, "levelEndScreenText")));
            host.Press(Buttons.A);
            host.WaitForState("StartScreen");
            // After the bought level ends, the carnival is unlocked and the engine is back on the
            // title screen.
            Assert.True(SceneEnv.QueenCarnivalUnlocked);
            Assert.Equal(StateOfGame.TitleScreen, Engine.StateOfGame);
        }

        [Fact]
        public void Job10b_TheUnlockIsSavedAndLoadedBackByPlayerName()
        {
            // Job09's trial end saved nothing, so this file must come from the level completed in
            // Job10.
            Assert.True(ScoresSaved);
            // The pool and the unlock flag are cleared before a new HighScores is built on the
            // chosen device. The unlock can then only come back from the saved file, found by the
            // saved player's name after A. The lambda's return value only gives On a result type.
            host.On(g =>
            {
                GlobalVariablePool.Add("HighScoreData", new HighScoreData(1));
                SceneEnv.QueenCarnivalUnlocked = false;
                return new HighScores(LevelManager.HighScoreCount, LevelManager.storageDevice);
            });
            host.Press(Buttons.A);
            host.WaitForState("Menu");
            Assert.Equal("Korvin", LevelManager.playerName);
            Assert.True(SceneEnv.QueenCarnivalUnlocked);
        }

        [Fact]
        public void Job10c_ASignedInGamerPlaysAsTheAvatarWhichWalksWithTheStick()
        {
            // The simulated sign-in must add the game's avatar object to the scene's avatar
            // manager.
            host.On(g => SignedInGamer.SimulateSignIn(PlayerIndex.One, "Zed"));
            Assert.Contains(SceneEnv.avatarObject, host.On(g => ((SceneInterface)GameHost.Field(g, "sceneInterface")).AvatarManager.Avatars));
            // These presses start a level, which Job11 expects in the Wipeout theme.
            host.Press(Buttons.A);
            host.Press(Buttons.DPadDown);
            host.Press(Buttons.A);
            host.WaitForState("Run");
            host.Axis(1, -32000);
            // Holding the stick up switches to the GunWalk animation. Its position must move on
            // over five frames.
            host.WaitUntil(g => SceneEnv.currentType == AnimationType.GunWalk);
            System.TimeSpan position = host.On(g => SceneEnv.avatarObject.Animation.CurrentPosition);
            host.Frames(5);
            Assert.Same(SceneEnv.animations[(int)AnimationType.GunWalk], SceneEnv.avatarObject.Animation);
            Assert.NotEqual(position, host.On(g => SceneEnv.avatarObject.Animation.CurrentPosition));
            host.Axis(1, 0);

            // LoadPlayerName is private, so it is invoked by reflection on the game thread. With a
            // gamer signed in, it takes the gamer's name.
            host.On(g => g.GetType().GetMethod("LoadPlayerName", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(g, null));
            Assert.Equal("Zed", LevelManager.playerName);
        }

        [Fact]
        public void Job11_CarnivalModePausesResumesAndGoesOnAfterTheLevelEnds()
        {
            // The thirty frames let the level run before Start pauses it and A resumes it.
            Assert.Equal(GameTheme.Wipeout, SceneEnv.gameTheme);
            host.Frames(30);

            host.Press(Buttons.Start);
            Assert.Equal("PauseScreen", host.State);
            host.Press(Buttons.A);
            Assert.Equal("Run", host.State);

            // Dying in this mode opens the shop instead of the retry screen. X, and then A on the
            // level end screen, go on to level 2.
            host.On(g => Player.Health = 0);
            host.WaitForState("Shoppingscreen");
            host.Press(Buttons.X);
            host.WaitForState("LevelEndScreen");
            host.Press(Buttons.A);
            host.WaitForState("Run");
            Assert.Equal(2, SceneEnv.currentLevel);
        }

        [Fact]
        public void Job11a_UnpluggingThePadPausesTheLevelAndPluggingItInResumes()
        {
            // Plug(false) detaches device 0 and Plug(true) attaches a new virtual pad. Each one
            // waits until the game sees the change, so the pause checks start after that.
            host.Plug(false);
            host.WaitUntil(g => Engine.IsPaused);
            host.Plug(true);
            host.WaitUntil(g => !Engine.IsPaused);

            // In the second round the game is already on the pause screen. Unplugging and plugging
            // back in clears Engine.IsPaused but leaves the pause screen up.
            host.Press(Buttons.Start);
            host.Plug(false);
            host.WaitUntil(g => Engine.IsPaused);
            host.Plug(true);
            host.WaitUntil(g => !Engine.IsPaused);
            Assert.Equal("PauseScreen", host.State);
        }

        [Fact]
        public void Job11b_BackToMenuFromThePauseScreenReturnsToTheTitle()
        {
            // Two downs and A on the pause screen choose going back to the menu. The level manager
            // is unset again and the start screen, 0, is active.
            host.Press(Buttons.DPadDown);
            host.Press(Buttons.DPadDown);
            host.Press(Buttons.A);
            host.WaitUntil(g => ((LevelManager)GameHost.Field(g, "levelManager")).levelManagerState == LevelManagerState.NotSet);
            Assert.Equal(0, Screen);
        }

        [Fact]
        public void Job12_ConfirmedBackOnTheStartScreenLeavesTheGame()
        {
            // A and Back leave the start screen at 0. A second Back asks to leave, and A confirms
            // it.
            host.Press(Buttons.A);
            host.Press(Buttons.Back);
            Assert.Equal(0, Screen);
            host.Press(Buttons.Back);
            Assert.True(LevelManager.confirmExit);
            // PressAndLeave only sets the button and does not wait for its release to be read,
            // because the game stops. WaitForExit is true only if the game thread ended within 30
            // seconds without an exception.
            host.PressAndLeave(Buttons.A);
            Assert.True(host.WaitForExit(30));
        }

        /// <summary>
        /// A level's assets load only once in a game, so leaving while they load is tried in a
        /// game of its own: the test runs this assembly as a program (Main below).
        /// </summary>
        [Fact]
        public void Job13_QuittingWhileALevelLoadsEndsCleanly()
        {
            // The assembly path is quoted so a path with spaces still reaches dotnet as one
            // argument.
            using (Process game = Process.Start("dotnet", "\"" + typeof(GameJobsTests).Assembly.Location + "\""))
            {
                bool ended = game.WaitForExit(60000);
                // If the game has not ended within 60 seconds, the whole process tree is killed so
                // no game stays running after the test.
                if (!ended)
                    game.Kill(true);
                Assert.True(ended, "the game did not end");
                Assert.Equal(0, game.ExitCode);
            }
        }

        /// <summary>
        /// Starts the game, chooses the normal mode and leaves while the level's loader thread runs.
        /// </summary>
        public static int Main()
        {
            // Main builds its own GameHost, so this process gets a fresh storage root and a game
            // that has never loaded a level.
            using (GameHost host = new GameHost())
            {
                host.WaitForState("StartScreen");
                host.Press(Buttons.A);
                host.WaitForState("Menu");
                host.Press(Buttons.A);
                host.Press(Buttons.A);
                // The condition runs on the game thread. The first time the loader-thread field is
                // set, it calls Exit from inside that update and returns true to end the wait.
                host.WaitUntil(g =>
                {
                    bool loading = GameHost.Field(g, "NewLoadingContentThread") != null;
                    if (loading)
                        g.Exit();
                    return loading;
                });
                // Main returns 0 only if the game thread ended within 30 seconds without an
                // exception. Job13 checks for that 0.
                return host.WaitForExit(30) ? 0 : 1;
            }
        }
    }
}
