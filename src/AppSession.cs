/*
 * Holds the mutable state of one collection run. The constructor sets the defaults: page and
 * scroll position start at 1, the result limit is 10, all flags are off, every list is empty and
 * the counters are zero. SetData later swaps in result and log lists and stamps the update time.
 * None of the members lock anything.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Z.ExtensionMethods;

namespace Obsalin
{
	public class AppSession
	{
		public string Code { get; set; }

		public string Name { get; set; }

		public string LastProcess { get; set; }

		public string SearchKeyword { get; set; }

		public string Category { get; set; }

		public int TargetLimit { get; set; }

		public bool IsDebug { get; set; }

		public bool IsLoadImage { get; set; }

		public int Page { get; set; }

		public int ScrollKe { get; set; }

		public bool IsProcessing { get; set; }

		public bool IsStopScroll { get; set; }

		public AppSettings Cfg { get; set; }

		public List<LeadTarget> Targets { get; set; }

		public List<Lead> Results { get; set; }

		public List<Log> Logs { get; set; }

		public List<string> ListIds { get; set; }

		public List<string> ListIdsStr { get; set; }

		public int JmlInsert { get; set; }

		public int JmlUpdate { get; set; }

		public int JmlIgnored { get; set; }

		public DateTime LastUpdate { get; set; }

		public AppSession(string code, string name, AppSettings cfg)
		{
			Code = code;
			Name = name;
			LastProcess = "";
			SearchKeyword = "";
			Category = global::Module1.SERT("\uF549\uF56C\uF561\uF570", 959837443);
			TargetLimit = 10;
			IsDebug = false;
			IsLoadImage = false;
			Page = 1;
			ScrollKe = 1;
			IsProcessing = false;
			IsStopScroll = false;
			Cfg = cfg;
			// Every list starts empty rather than null, so callers can add to them without first
			// checking for null.
			Targets = new List<LeadTarget>();
			Results = new List<Lead>();
			Logs = new List<Log>();
			ListIds = new List<string>();
			ListIdsStr = new List<string>();
			JmlInsert = 0;
			JmlUpdate = 0;
			JmlIgnored = 0;
			// LastUpdate is kept in UTC here and in SetData.
			LastUpdate = DateTime.UtcNow;
		}

		/// <summary>
		/// Stores the passed list references themselves, so later changes made through the caller's
		/// lists show here too; null arguments are stored as given.
		/// </summary>
		public void SetData(List<Lead> results, List<Log> logs)
		{
			Results = results;
			Logs = logs;
			LastUpdate = DateTime.UtcNow;
		}
	}
}
