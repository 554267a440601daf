using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;
using System.Xml.Serialization;
using System.IO;

namespace YEngine
{
	/// <summary>
	/// A struct that represents the high-score list.
	/// </summary>
	public struct HighScoreData {
		public string[] PlayerName;//the array for player names
		public int[] Score;//the player's score
		public int[] Level;//each player's level
		public string[] GameThemes; //each player's game theme
		public bool[] FLFinished;
		public bool[] SLFinished;
		public bool[] TLFinished;
		public int[] Difficulty;
		/// <summary>
		/// Count is how many slots the loops visit. It must not exceed the length of the arrays.
		/// </summary>
		public int Count;
		/// <summary>
		/// Holds 20 entries whatever count is, so best-time level indices must stay in 0..19.
		/// </summary>
		public long[] GlobalBestTime;
		
		/// <summary>
		/// Only ToArray fills this. Because the type is a struct, a copy taken from the pool gets
		/// its own reference to the list.
		/// </summary>
		private List<string> data;// declare a list to contain the data 
		
		/// <summary>
		/// Player(name score) constructor
		/// </summary>
		/// <param name="count"></param>
		public HighScoreData(int count) {
			PlayerName = new string[count];
			Score = new int[count];//set the value 
			this.Level = new int[count];
			this.GameThemes = new string[count];
            this.Difficulty = new int[count];
			this.FLFinished = new bool[count];
			this.SLFinished = new bool[count];
			this.TLFinished = new bool[count];
            this.GlobalBestTime = new long[20];
			this.data = null;//initialise the list to be null
			Count = count;
		}
		
		/// <summary>
		/// return all the data
		/// </summary>
		/// <returns>data array</returns>
		public string[] ToArray() {
			data = new List<string>();//initialise the data

			for (int i = 0; i < Count; i++)
			{
				//add all the data to the list
				if (PlayerName[i] != null)
				{
					// One "name score level" entry per filled slot, so the result may be shorter
					// than Count.
					data.Add(PlayerName[i] + " " + Score[i] + " " + Level[i]);
				}
			}

			return data.ToArray();//change to an array again
		}

		/// <summary>
		/// Converts the high score data to a printable string.
		/// </summary>
		public override string ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();

			for (int i = 0; i < Count; i++)
			{
				//add all the data to the list
				if (PlayerName[i] != null)
				{
					// Casts the stored int to DifficultyLevel. A value with no named member prints
					// as the number.
					sb.AppendLine(PlayerName[i] + " " + Score[i] + " Level" + Level[i] + " " + (DifficultyLevel)Difficulty[i]);
				}
			}

			return sb.ToString();//convert data to string
		}
	}
	
	/// <summary>
	/// Contribute the ability to load or save the high score (including the score/level/user name) data 
	/// </summary>
	/// <seealso cref="HighScoreData">HighScoreData</seealso>
	public class HighScores : IDisposable
	{
		private static Dictionary<int, string> lstNames = new Dictionary<int, string>();
		private static List<Record> lstRecords = new List<Record>();
		
		private static string fullpath;
		
		private static FileStream stream;

		private int index;

		private static bool playerExists;

		/// <summary>
		/// Opens or creates a storage container on the specified device with the specified name.
		/// </summary>
		/// <param name="storageDevice"></param>
		/// <param name="SaveGameName"></param>
		public static StorageContainer OpenContainer(StorageDevice storageDevice, string saveGameName)
		{
			IAsyncResult async = storageDevice.BeginOpenContainer(saveGameName, null, null);
			async.AsyncWaitHandle.WaitOne();
			StorageContainer container = storageDevice.EndOpenContainer(async);
			async.AsyncWaitHandle.Close();
			return container;
		}

		/// <summary>
		/// The high score file in the storage container, used by every save and load.
		/// </summary>
		private const string HighScoresFilename = "highscores.lst";
		
		/// <summary>
		/// Constructs a high score list, using the file from isolated storage if available.  If
		/// not, a default list is created from the profile data.
		/// </summary>
		/// <param name="count">The maximum size of the list</param>
		/// <param name="device">The storage device from which to load the high score file.</param>
		public HighScores(int count, StorageDevice device)
		{
            if (device != null && device.IsConnected)
            {
                try
                {
                    // Open the app's own private storage container on the StorageDevice
                    StorageContainer container = OpenContainer(device, "ZalvetiasErrands");
                    // The container is shared with LevelManager, but the branches below dispose it
                    // before returning.
                    LevelManager.container = container;

                    // Does the high score list file already exist?
                    if (!container.FileExists(HighScoresFilename))
                    {
                        // If the file doesn't exist, create it using the default high scores list.
                        HighScoreData data = new HighScoreData(count);

                        // Without "ProfileData" the list stays all empty slots, with every
                        // PlayerName null and every number 0.
                        if (GlobalVariablePool.KeyExists("ProfileData"))
                        {
                            ProfileData profileData = (ProfileData)(GlobalVariablePool.GetValue("ProfileData"));

                            for (int i = 0; i < data.Count; i++)
                            {
                                // Profile entries fill slots in order until the profile runs out.
                                // For example, with 3 profile players and count 5, slots 3 and 4
                                // stay empty.
                                if (profileData.PlayerName.Count >= (i + 1))
                                {
                                    data.PlayerName[i] = profileData.PlayerName[i];
                                    data.Score[i] = profileData.Score[i];
                                    // The first-time file path resets Level to 0 and copies the
                                    // stage flags. The fallback path below copies Achievement and
                                    // clears the flags instead.
                                    data.Level[i] = 0;
                                    data.Difficulty[i] = profileData.DifficultyLevel[i];
                                    data.GameThemes[i] = profileData.StoredTheme[i];
                                    data.FLFinished[i] = profileData.FLFinished[i];
                                    data.SLFinished[i] = profileData.SLFinished[i];
                                    data.TLFinished[i] = profileData.TLFinished[i];
                                }
                                else
                                {
                                    data.PlayerName[i] = null;
                                    data.Score[i] = 0;
                                    data.Level[i] = 0;
                                    data.Difficulty[i] = 0;
                                    data.FLFinished[i] = false;
                                    data.SLFinished[i] = false;
                                    data.TLFinished[i] = false;
                                }

                            }
                        }

                        //Store it in the pool for easier accessibility
                        GlobalVariablePool.Add<HighScoreData>("HighScoreData", data);


                        container.Dispose();
                    }
                    else
                    {
                        //Otherwise load it from the user's private storage container
                        //close the container so we don't end up with two references to it.
                        container.Dispose();
                        LoadHighScores(device);
                    }
                }
                catch (Exception)
                {
                    // Any failure, including a corrupt or unreadable file, falls back to the
                    // profile-based list rather than aborting construction.
                    LoadDefaultPlayerData(count);
                }
            }
            else
            {
                LoadDefaultPlayerData(count);
            }
		}

        /// <summary>
        /// Creates the default high score data from the profile data.
        /// </summary>
        /// <param name="count"></param>
        public static void LoadDefaultPlayerData(int count)
        {
            HighScoreData data = new HighScoreData(count);

            if (GlobalVariablePool.KeyExists("ProfileData"))
            {
                ProfileData profileData = (ProfileData)(GlobalVariablePool.GetValue("ProfileData"));

                for (int i = 0; i < data.Count; i++)
                {
                    if (profileData.PlayerName.Count >= (i + 1))
                    {
                        data.PlayerName[i] = profileData.PlayerName[i];
                        data.Score[i] = profileData.Score[i];
                        data.Level[i] = profileData.Achievement[i];
                        data.GameThemes[i] = profileData.StoredTheme[i];
                        data.Difficulty[i] = profileData.DifficultyLevel[i];
                        data.FLFinished[i] = false;
                        data.SLFinished[i] = false;
                        data.TLFinished[i] = false;
                    }
                    else
                    {
                        data.PlayerName[i] = null;
                        data.Score[i] = 0;
                        data.Level[i] = 0;
                        data.Difficulty[i] = 0;
                        data.FLFinished[i] = false;
                        data.SLFinished[i] = false;
                        data.TLFinished[i] = false;
                    }
                }
            }

            //Store it in the pool for easier accessibility
            GlobalVariablePool.Add<HighScoreData>("HighScoreData", data);
        }

        /// <summary>
        /// These three lookups read FLFinished, SLFinished and TLFinished in turn. An unknown name
        /// gives false rather than an error.
        /// </summary>
        public static bool GetCurrentMissionLevel(string Playername)
        {
            HighScoreData data = (HighScoreData)(GlobalVariablePool.GetValue("HighScoreData"));
			//check if the selfinputplayer name is equal to der player names from the list
            int playerIndex = data.PlayerName.ToList().IndexOf(Playername);

            if (playerIndex == -1)
            {
                return false;
            }
			//return whether the current player finished the first level
            return data.FLFinished[playerIndex];
        }

        public static bool GetCurrentDeliveranceLevel(string Playername)
        {
            HighScoreData data = (HighScoreData)(GlobalVariablePool.GetValue("HighScoreData"));
			//check if the selfinputplayer name is equal to der player names from the list
            int playerIndex = data.PlayerName.ToList().IndexOf(Playername);

            if (playerIndex == -1)
            {
                return false;
            }
			//return whether the current player finished the second level
            return data.SLFinished[playerIndex];
        }

        public static bool GetCurrentWeekendFunLevel(string Playername)
        {
            HighScoreData data = (HighScoreData)(GlobalVariablePool.GetValue("HighScoreData"));
			//check if the selfinputplayer name is equal to der player names from the list
            int playerIndex = data.PlayerName.ToList().IndexOf(Playername);

            if (playerIndex == -1)
            {
                return false;
            }
			//return whether the current player finished the third level
            return data.TLFinished[playerIndex];           
        }

        /// <summary>
        /// Get the current player's achievement
        /// </summary>
        /// <param name="Playername">The player's name</param>
        /// <returns>The current achievement the player is at, if wrong name is entered, return no achievements</returns>
        public static int GetCurrentAchievement(string Playername)
        {
            HighScoreData data = (HighScoreData)(GlobalVariablePool.GetValue("HighScoreData"));
			//check if the selfinputplayer name is equal to der player names from the list
			int playerIndex = data.PlayerName.ToList().IndexOf(Playername);
			
			if (playerIndex == -1) {
                return 0;
			}

			//return the current player's level
			return data.Level[playerIndex];
        }
		
		/// <summary>
		/// Save the HighScoreList
		/// </summary>
        public static void SaveHighScores(StorageDevice device)
        {
            try
            {
                StorageContainer container = OpenContainer(device, "ZalvetiasErrands");

                //So now we can save the high scores
                //// Open a storage container
                using (Stream stream = container.OpenFile(HighScoresFilename, FileMode.Create))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(HighScoreData));
                    serializer.Serialize(stream, GlobalVariablePool.GetValue("HighScoreData"));

                    stream.Close();
                }

                container.Dispose();
            }
            catch (Exception)
            {
            }
        }
		
		/// <summary>
		/// Load the high scores data from the isolated storage.
		/// </summary>
        private static void LoadHighScores(StorageDevice device)
        {
            HighScoreData data;
            //// Open a storage container; it is disposed even when the file cannot be read
            using (StorageContainer container = OpenContainer(device, "ZalvetiasErrands"))
            //Open the storage container.
            using (Stream stream = container.OpenFile(HighScoresFilename, FileMode.Open))
            {
                //use xmlserializer to deserialize the highscoredata
                XmlSerializer serializer = new XmlSerializer(typeof(HighScoreData));
                // The public fields are restored as written. The private list is not serialized.
                data = (HighScoreData)serializer.Deserialize(stream);

                GlobalVariablePool.Add<HighScoreData>("HighScoreData", data);
                // Close the file
                stream.Close();
            }
        }
		
		/// <summary>
		/// Save the current players level when they at certain level 
		/// </summary>
		/// <param name="playerName">The player's name</param>
		/// <param name="currentlevel">The players level</param>
        public static void SaveHighScore(string playerName, int currentlevel)
        {
			//get the high score data
            HighScoreData data = (HighScoreData)(GlobalVariablePool.GetValue("HighScoreData"));
			
			lstRecords.Clear();//clear the list
			//store all the name scores and level to each array matrix
			for (int i = 0; i < data.Count; i++) {
					// Empty slots are included too, with a null name and score 0, so they take
					// part in the sort. The theme, difficulty and stage flags move with the player.
					Record r1 = new Record(data.PlayerName[i], data.Score[i], data.Level[i], data.GameThemes[i]);
					r1.difficulty = data.Difficulty[i];
					r1.FLFinished = data.FLFinished[i];
					r1.SLFinished = data.SLFinished[i];
					r1.TLFinished = data.TLFinished[i];

                    if (r1.name == playerName)
                    {
                        // Adds the pool's "score" value to the player's stored total, so calling
                        // this twice for one session counts that score twice.
                        r1.score += (int)GlobalVariablePool.GetValue("score");//get the latest current score
                        if (r1.level < currentlevel)
                        {
                            r1.level = currentlevel;
                        }
                    }

                    //add all name scores and level to the new list r1
                lstRecords.Add(r1);	
            }
			// A player not yet on the list enters with only this session's score.
			if (!lstRecords.Exists(delegate(Record r1) {return r1.name == playerName;})) {
				//store current scores
				Record r1 = new Record(playerName, (int) GlobalVariablePool.GetValue("score"), currentlevel);
				lstRecords.Add(r1);
			}
			//sort the score from smallest to highest
			lstRecords.Sort(delegate (Record r1, Record r2) { return r1.score.CompareTo(r2.score); });

			// Sort then Reverse gives descending order. List.Sort is not stable, so the order
			// among equal scores is not fixed.
			lstRecords.Reverse();//reverse the score to a descending order

            for (int i = 0; i < lstRecords.Count; i++)
            {
                //store all the first 5 scores to highscore list
                if (i < LevelManager.HighScoreCount)
                {
                    data.PlayerName[i] = lstRecords[i].name;
                    data.Score[i] = lstRecords[i].score;
                    data.Level[i] = lstRecords[i].level;
                    data.GameThemes[i] = lstRecords[i].storedgametheme;
                    data.Difficulty[i] = lstRecords[i].difficulty;
                    data.FLFinished[i] = lstRecords[i].FLFinished;
                    data.SLFinished[i] = lstRecords[i].SLFinished;
                    data.TLFinished[i] = lstRecords[i].TLFinished;
                }
            }


            // The data is a struct copy, so it must be written back to the pool for the change to
            // take effect.
            GlobalVariablePool.SetValue("HighScoreData", data);
        }

        public static long GetBestTime(int level)
        {
            HighScoreData data = (HighScoreData)(GlobalVariablePool.GetValue("HighScoreData"));

            // level indexes GlobalBestTime, which has 20 entries. An index outside 0..19 throws.
            return data.GlobalBestTime[level];
        }

        public static void SetNewBestTime(int level, long bestTime)
        {
            HighScoreData data = (HighScoreData)(GlobalVariablePool.GetValue("HighScoreData"));

            data.GlobalBestTime[level] = bestTime;

            // Writing back is required because data is a copy of the pooled struct.
            GlobalVariablePool.SetValue("HighScoreData", data);
        }
		
		/// <summary>
		/// Save the current player's current level when they are done with all the levels!  
		/// </summary>
		/// <param name="playerName"></param>
		/// <param name="currentFLFinished"></param>
		/// <param name="currentSLFinished"></param>
		/// <param name="currentTLFinished"></param>
		/// <param name="prestigePoints"></param>
		public static void SaveHighScore(string playerName, bool currentFLFinished, bool currentSLFinished, bool currentTLFinished, int prestigePoints)
		{
			//get the high score data
            HighScoreData data = (HighScoreData)(GlobalVariablePool.GetValue("HighScoreData"));

			lstRecords.Clear();//clear the list lsrecords
			//for each players
			for (int i = 0; i < data.Count; i++)
			{
				//only for the data when the player is available
				if (data.PlayerName[i] != null)
                {
					//store the latest current scores to the new list r1
					Record r1 = new Record(data.PlayerName[i], data.Score[i], data.Level[i], data.FLFinished[i], data.SLFinished[i], data.TLFinished[i]);
					r1.storedgametheme = data.GameThemes[i];
					r1.difficulty = data.Difficulty[i];
					if (r1.name == playerName)
					{
						r1.FLFinished = currentFLFinished;
						r1.SLFinished = currentSLFinished;
						r1.TLFinished = currentTLFinished;
                        r1.prestigePoints += prestigePoints;
					}
                    // totalScore is set to 0 for every record, so the sort below has nothing to
                    // order by and the placement depends on List.Sort and Reverse.
                    r1.totalScore = 0;
					//add all name scores and level to the new list r1
					lstRecords.Add(r1);
                }
			}
			//add the player if not in the list yet
			if (!lstRecords.Exists(delegate(Record r1) {return r1.name == playerName;})) 
            {
				//store current scores
                Record r1 = new Record(playerName, 0, prestigePoints, currentFLFinished, currentSLFinished, currentTLFinished);
                r1.totalScore = 0;
				lstRecords.Add(r1);
			}
			//sort the score from smallest to highest
			lstRecords.Sort(delegate (Record r1, Record r2) { return r1.totalScore.CompareTo(r2.totalScore); });
			
			lstRecords.Reverse();//reverse the score to a descending order
			
			for (int i = 0; i < lstRecords.Count; i++) {
				//store all the first 5 scores to highscore list
				if (i < LevelManager.HighScoreCount) {
					data.PlayerName[i] = lstRecords[i].name;
					data.Score[i] = lstRecords[i].score;
					// Level receives prestigePoints. This record form stores them there.
					data.Level[i] = lstRecords[i].prestigePoints;
					data.GameThemes[i] = lstRecords[i].storedgametheme;
                    data.Difficulty[i] = lstRecords[i].difficulty;
					data.FLFinished[i] = lstRecords[i].FLFinished;
					data.SLFinished[i] = lstRecords[i].SLFinished;
					data.TLFinished[i] = lstRecords[i].TLFinished;
				}
			}
			//store the updated high score data back to the pool
			GlobalVariablePool.SetValue("HighScoreData", data);
		}
		
		private static int CompareByTotalScore(Record r1, Record r2)
		{
			return r1.totalScore.CompareTo(r2.totalScore);
		}

        /// <summary>
        /// Disposes the high score list.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // This object will be cleaned up by the Dispose method.
            // Therefore, you should call GC.SupressFinalize to
            // take this object off the finalization queue 
            // and prevent finalization code for this object
            // from executing a second time.
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // If you need thread safety, use a lock around these  
            // operations, as well as in your methods that use the resource.
            lock (this)
                if (disposing)
                {
                    if (stream != null)
                    {
                        // Dispose managed resources.
                        stream.Dispose();
                    }
                }
        }

    }

}
