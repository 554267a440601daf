/*
 * Stores profile entries as four parallel arrays indexed together: a player name plus three
 * finished flags. Every array is created with the constructor's count. ToArray and ToString emit
 * one space-separated line per slot whose name is non-null, so empty slots leave no gap.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;



namespace GameTemplateUpdated
{
	public struct ProfileNewData
	{
		public string[] PlayerName;
        public bool[]   FLFinished;
        public bool[]   SLFinished;
        public bool[]   TLFinished;

		/// <summary>
		/// A default-constructed struct has Count 0, so both methods return empty results without
		/// touching its null arrays.
		/// </summary>
		public int Count;


		List<string> data;

		public ProfileNewData(int count)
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
				// A null name marks an unused slot. Its flags are ignored even if set, so a slot
				// counts only once it has a name.
				if (PlayerName[i] != null)
                {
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
