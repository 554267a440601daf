/*
 * Holds player records as four parallel arrays that share one index: a name and three completion
 * flags. The constructor sizes every array to count. ToArray and ToString walk indices 0 to
 * Count-1 and skip slots whose name is null. They format each remaining slot the same way, as a
 * string array and as newline-separated text.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;



namespace GameTemplateUpdated
{
	public struct HighScoreNewData
	{
		public string[] PlayerName;
        public bool[] FLFinished;
        public bool[] SLFinished;
        public bool[] TLFinished;

		public int Count;


		/// <summary>
		/// Built fresh by each ToArray call; the constructor leaves it null.
		/// </summary>
		List<string> data;

		public HighScoreNewData(int count)
		{
			PlayerName = new string[count];
            FLFinished = new bool[count];
            SLFinished = new bool[count];
            TLFinished = new bool[count];

            
            data = null;

			Count = count;
		}

		public string[] ToArray()
		{
			data = new List<string>();
			for (int i = 0; i < Count; i++)
			{
				if (PlayerName[i] != null)
                {
                    // Concatenating a bool gives True or False. Name "P1" with flags true, false,
                    // false becomes "P1 True False False".
                    data.Add(PlayerName[i] + " " + 
                             FLFinished[i] + " " +
                             SLFinished[i] + " " +
                             TLFinished[i]);
                }
			}
			return data.ToArray();
		}

		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < Count; i++)
			{
                if (PlayerName[i] != null)
                {
                    sb.AppendLine(PlayerName[i] + " " +
                                  FLFinished[i] + " " +
                                  SLFinished[i] + " " +
                                  TLFinished[i]);
                }
			}
			return sb.ToString();
		}
	}
}
