/*
 * Converts between dictionaries and the flat key=value text exchanged with the native side, and
 * wraps UTF-8 Base64 encoding and decoding.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace SolvoRio.Parent
{
	public class SolvoRioUtil
	{
		public const string SOLVORIO_PLATFORM = "SolvoRioProtocol";

		public static Dictionary<string, string> stringToDictionary(string message)
		{
			Dictionary<string, string> dictionary = new Dictionary<string, string>();
			if (message != null)
			{
				try
				{
					// Regex.Split keeps captured groups, so "what=5&code=0&msg=hi" splits into "",
					// "5", "0", "hi", "". Indexes 1 to 3 therefore hold the fields. With no match
					// the array has one element, so array[1] throws and the catch fills in the
					// defaults.
					Regex regex = new Regex("what=(.*)&code=(.*)&msg=([\\s\\S]*)");
					string[] array = regex.Split(message);
					string what = array[1];
					string code = array[2];
					string msg = array[3];
					dictionary.Add("what", what);
					dictionary.Add("code", code);
					dictionary.Add("msg", msg);
					return dictionary;
				}
				catch (Exception ex)
				{
					Console.WriteLine("{0} Exception caught.", ex);
					dictionary.Add("what", "1000");
					dictionary.Add("code", "1000");
					dictionary.Add("msg", "default1000");
				}
			}
			return dictionary;
		}

		public static string dictionaryToString(Dictionary<string, string> maps)
		{
			StringBuilder stringBuilder = new StringBuilder();
			if (maps != null && maps.Count > 0)
			{
				bool hasReservedChars = false;
				ArrayList pairEndOffsets = new ArrayList();
				foreach (KeyValuePair<string, string> map in maps)
				{
					if (stringBuilder.Length == 0)
					{
						stringBuilder.AppendFormat("{0}={1}", map.Key, map.Value);
					}
					else
					{
						stringBuilder.AppendFormat("&{0}={1}", map.Key, map.Value);
					}
					// Records where each pair ends. For example, {a:"1", b:"x&y"} builds "a=1"
					// (offset 3) and then "&b=x&y" (offset 9), so the tail appended below is
					// "&<<<<keysplit>>>>=3|9".
					pairEndOffsets.Add(stringBuilder.Length);
					// Values must not be null, since Contains is called on each one. Keys are not
					// checked for & or =.
					if (map.Value.Contains("&") || map.Value.Contains("="))
					{
						hasReservedChars = true;
					}
				}
				if (hasReservedChars)
				{
					stringBuilder.AppendFormat("&{0}={1}", "<<<<keysplit>>>>", string.Join("|", pairEndOffsets.ToArray()));
				}
			}
			return stringBuilder.ToString();
		}

		public static string Base64Decode(string value)
		{
			if (string.IsNullOrEmpty(value))
			{
				return "";
			}
			// Invalid Base64 throws FormatException.
			byte[] bytes = Convert.FromBase64String(value);
			return Encoding.UTF8.GetString(bytes);
		}

		public static string Base64Encode(string value)
		{
			if (string.IsNullOrEmpty(value))
			{
				return "";
			}
			return Convert.ToBase64String(Encoding.UTF8.GetBytes(value));
		}
	}
}
