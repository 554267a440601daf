/*
 * Builds, ranks, saves and reloads the high score list, through the process-wide STORAGE_ROOT and
 * the shared GlobalVariablePool. Each test gets a fresh temp storage folder, which Dispose deletes
 * along with the variable. The assembly attribute runs the tests in this assembly one at a time,
 * so no two tests use that variable or the pool at once.
 */
using System;
using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Storage;
using Xunit;
using YEngine;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class HighScoresTests : IDisposable
    {
        private readonly string storageRoot = Path.Combine(Path.GetTempPath(), "highscores-" + Guid.NewGuid());

        public HighScoresTests()
        {
            Environment.SetEnvironmentVariable("STORAGE_ROOT", storageRoot);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("STORAGE_ROOT", null);
            if (Directory.Exists(storageRoot))
                Directory.Delete(storageRoot, true);
        }

        private static StorageDevice SelectDevice()
        {
            // This chooses a storage device for player one synchronously, by ending the selector
            // straight away. It runs under the STORAGE_ROOT set for this test.
            return StorageDevice.EndShowSelector(StorageDevice.BeginShowSelector(PlayerIndex.One, null, null));
        }

        private static HighScoreData Data()
        {
            return (HighScoreData)GlobalVariablePool.GetValue("HighScoreData");
        }

        [Fact]
        public void FirstListComesFromProfilesThenRanksSavesAndLoadsBack()
        {
            ProfileData profiles = new ProfileData();
            profiles.PlayerName.AddRange(new[] { "Ann", "Bob" });
            profiles.Score.AddRange(new[] { 30, 10 });
            profiles.Achievement.AddRange(new[] { 0, 0 });
            profiles.DifficultyLevel.AddRange(new[] { 0, 1 });
            profiles.StoredTheme.AddRange(new[] { "Adventure", "Wipeout" });
            profiles.FLFinished.AddRange(new[] { true, false });
            profiles.SLFinished.AddRange(new[] { false, false });
            profiles.TLFinished.AddRange(new[] { false, false });
            GlobalVariablePool.Add("ProfileData", profiles);
            StorageDevice device = SelectDevice();

            // With no list saved on the device, the first list comes from the pooled profiles: two
            // names, with the other three slots empty. Difficulty 1 reads as Expert.
            new HighScores(5, device);
            Assert.Equal(new[] { "Ann", "Bob", null, null, null }, Data().PlayerName);
            Assert.True(Data().FLFinished[0]);
            Assert.Equal(DifficultyLevel.Expert, (DifficultyLevel)Data().Difficulty[1]);

            GlobalVariablePool.Add("score", 50);
            // A score of 50 puts "Cid" first. Saving "Bob" with 5 adds to his 10, giving 15 and
            // level 3. His theme and difficulty stay with him, and "Cid" has no theme.
            HighScores.SaveHighScore("Cid", 2);
            GlobalVariablePool.Add("score", 5);
            HighScores.SaveHighScore("Bob", 3);
            Assert.Equal(new[] { "Cid", "Ann", "Bob", null, null }, Data().PlayerName);
            Assert.Equal(new[] { 50, 30, 15, 0, 0 }, Data().Score);
            Assert.Equal(3, Data().Level[2]);
            Assert.Equal(new[] { false, true, false, false, false }, Data().FLFinished);
            Assert.Equal(new[] { null, "Adventure", "Wipeout", null, null }, Data().GameThemes);
            Assert.Equal(DifficultyLevel.Expert, (DifficultyLevel)Data().Difficulty[2]);

            HighScores.SaveHighScores(device);
            Assert.True(File.Exists(Path.Combine(storageRoot, "ZalvetiasErrands", "highscores.lst")));
            // The pool gets an empty list, so the ranks after the new HighScores can only come
            // from the file just saved.
            GlobalVariablePool.Add("HighScoreData", new HighScoreData(5));
            new HighScores(5, device);
            Assert.Equal(new[] { "Cid", "Ann", "Bob", null, null }, Data().PlayerName);
            Assert.Equal(new[] { 50, 30, 15, 0, 0 }, Data().Score);

            HighScores.SaveHighScore("Ann", true, true, false, 0);
            // With a null device, the list goes back to the two profile names, as in the first
            // build.
            new HighScores(5, null);
            Assert.Equal(new[] { "Ann", "Bob", null, null, null }, Data().PlayerName);
        }

        [Fact]
        public void RankingKeepsOnlyTheBestFive()
        {
            HighScoreData data = new HighScoreData(5);
            string[] names = { "A", "B", "C", "D", "E" };
            for (int i = 0; i < 5; i++)
            {
                data.PlayerName[i] = names[i];
                data.Score[i] = (i + 1) * 10;
            }
            GlobalVariablePool.Add("HighScoreData", data);
            GlobalVariablePool.Add("score", 35);

            HighScores.SaveHighScore("F", 1);

            // 35 goes between 40 and 30, and the lowest entry, A with 10, drops off the five-entry
            // list.
            Assert.Equal(new[] { "E", "D", "F", "C", "B" }, Data().PlayerName);
            Assert.Equal(new[] { 50, 40, 35, 30, 20 }, Data().Score);
        }
    }
}
