using System;
using System.Windows.Forms;
using Obsalin;

namespace Example
{
	static class Program
	{
		// Shows the settings dialog on a new session and, after OK, prints each setting as it is stored.
		[STAThread]
		static void Main()
		{
			AppSession session = new AppSession("indonetwork", "indonetwork.co.id", new AppSettings());
			using (FrmIndonetworkCoIdSetting form = new FrmIndonetworkCoIdSetting(session))
			{
				if (form.ShowDialog() != DialogResult.OK) return;
			}
			foreach (var property in typeof(AppSettings).GetProperties())
				Console.WriteLine($"{property.Name}: {property.GetValue(session.Cfg)}");
		}
	}
}
