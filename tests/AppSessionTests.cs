/*
 * Checks what a new session holds and that SetData swaps in the given lists and moves LastUpdate
 * forward. Test parallelization is turned off for the whole assembly, because other tests swap the
 * shared Console.Out and shared static state.
 */
using System;
using System.Collections.Generic;
using Obsalin;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	public class AppSessionTests
	{
		[Fact]
		public void NewSessionHoldsDefaultsAndSetDataKeepsTheListsGiven()
		{
			AppSettings cfg = new AppSettings();
			AppSession session = new AppSession("code", "name", cfg);
			Assert.Same(cfg, session.Cfg);
			// A new session starts with target limit 10, page 1 and scroll 1, and its category is
			// the text given here.
			Assert.Equal(new object[] { 10, 1, 1, "\uF549\uF56C\uF561\uF570" }, new object[] { session.TargetLimit, session.Page, session.ScrollKe, session.Category });
			Assert.Empty(session.Targets);
			Assert.Empty(session.Results);
			Assert.Empty(session.Logs);
			Assert.Empty(session.ListIds);
			Assert.Empty(session.ListIdsStr);

			DateTime before = session.LastUpdate;
			// The pause lets the clock move on, so the stamp that SetData sets compares strictly
			// greater than the one read before.
			System.Threading.Thread.Sleep(20);
			List<Lead> results = new List<Lead> { new Lead() };
			List<Log> logs = new List<Log>();
			session.SetData(results, logs);
			Assert.Same(results, session.Results);
			Assert.Same(logs, session.Logs);
			Assert.True(session.LastUpdate > before);
		}
	}
}
