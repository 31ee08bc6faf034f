// Stand-in for the SylaRiaFramework plug-in and the game's server behind it, not the real ones:
// bind values from binds.txt beside the program, and the server's record of the user's chips and
// share rewards, kept in memory.
using System;
using System.Collections.Generic;
using System.IO;

namespace SylaRiaFramework
{
	public static class User
	{
		// The client's copy of the user's chips, -1 until loaded from the server.
		public static int chip=-1;
	}

	public static class Server
	{
		public static Dictionary<string,string> binds=Load();
		// The server's record of the user's chips; a new user has the bind value chip.
		public static int chip=int.Parse(GetBind("chip"));
		// The day a share reward was last given.
		public static DateTime lastShareReward;

		static Dictionary<string,string> Load()
		{
			Dictionary<string,string> values=new Dictionary<string,string>();
			foreach(string line in File.ReadAllLines(Path.Combine(AppContext.BaseDirectory,"binds.txt")))
			{
				int i=line.IndexOf('=');
				if(i>0)
				{
					values[line.Substring(0,i)]=line.Substring(i+1);
				}
			}
			return values;
		}

		public static string GetBind(string key)
		{
			string value;
			return binds.TryGetValue(key,out value)?value:null;
		}

		/// <summary>
		/// A take that would go below 0 is refused and changes nothing.
		/// </summary>
		public static bool SubChip(int n)
		{
			if(chip<n)
			{
				return false;
			}
			chip-=n;
			return true;
		}

		public static void AddChip(int n)
		{
			chip+=n;
		}

		/// <summary>
		/// A share reward is allowed at most once a calendar day.
		/// </summary>
		public static bool LimitCallShare()
		{
			if(lastShareReward==DateTime.Today)
			{
				return false;
			}
			lastShareReward=DateTime.Today;
			return true;
		}
	}
}
