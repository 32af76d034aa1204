namespace EvnoMex
{
  using System;
  using System.Windows.Forms;

  static class Program
  {
    [STAThread]
    static void Main(string[] args)
    {
      Application.EnableVisualStyles();
      Application.SetCompatibleTextRenderingDefault(false);
      // With arguments the form does its job without a window and closes itself
      NEXRAD_Rain_SFWMD_to_dfs0_2012 form = new NEXRAD_Rain_SFWMD_to_dfs0_2012(args);
      // Run throws on a disposed form, so one that finished headless is skipped.
      if (!form.IsDisposed) Application.Run(form);
    }
  }
}
