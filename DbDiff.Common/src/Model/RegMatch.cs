/*
 * Removes every match of a chosen list of regular expressions from a string, applying them in the
 * order they were added.
 */
using System.Collections;
using System.Linq;
using System.Text.RegularExpressions;

namespace DbDiff.Common.Model
{
	//正则匹配
	public class RegMatch
	{
		public enum Executes
		{ 
			Comment1,
			WhiteSpace,
			Comment2,
			Email
		}

		public RegMatch()
		{
		}

		public RegMatch(Executes[] exs)
		{
			Init(exs);
		}

		public void Add(Executes ex)
		{
			switch (ex)
			{
				case Executes.Comment1:
					patterns.Add(new Regex("--.*", RegexOptions.Compiled | RegexOptions.Multiline));
					break;
				case Executes.WhiteSpace:
					// Order matters: removing whitespace before Comment1 joins the lines, so "--"
					// would then swallow everything after it.
					patterns.Add(new Regex("[ \t\r\n]", RegexOptions.Compiled | RegexOptions.Multiline));
					break;
				case Executes.Comment2:
					// Without Singleline the dot stops at line ends, so only block comments within
					// one line are removed.
					patterns.Add(new Regex(@"/\*.*?\*/", RegexOptions.Compiled | RegexOptions.Multiline));
					break;
				case Executes.Email:
					patterns.Add(new Regex(@"^[\w-]+(?:\.[\w-]+)*@(?:[\w-]+\.)+[a-zA-Z]{2,7}$", RegexOptions.Compiled | RegexOptions.Multiline));
					break;
			}
		}

		public void Init(Executes[] exs)
		{
			if (patterns.Count != 0)
				patterns.Clear();

			foreach (Executes e in exs)
			{
				Add(e);
			}
		}

		public string Replace(string s)
		{
			return patterns.Cast<Regex>().Aggregate(s, (current, re) => re.Replace(current, string.Empty));
		}

		private readonly ArrayList patterns = new ArrayList();
	}
}
