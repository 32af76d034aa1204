/*
 * Checks shared helpers: clamping a day to its month, building relative folder paths, rejecting a
 * bad registration code, and a most-recent-first folder list.
 */
using System.IO;
using Xunit;

namespace EvnoMex.Tests
{
    public class ToolboxTests
    {
        [Fact]
        public void DayIsKeptWithinItsMonth()
        {
            // February 2010 has 28 days, so 31 becomes 28; leap year 2012 turns 30 into 29; day 0
            // rises to 1.
            Assert.Equal(28, Math0D.CheckDayOfMonth(2010, 2, 31));
            Assert.Equal(29, Math0D.CheckDayOfMonth(2012, 2, 30));
            Assert.Equal(1, Math0D.CheckDayOfMonth(2010, 3, 0));
        }

        [Fact]
        public void RelativePathToSubFolderSiblingAndItself()
        {
            string root = FormDriver.NewFolder();
            string she = Path.Combine(root, "she");
            // Results start with a dot segment, use backslashes and end with one; a sibling goes
            // up one parent.
            Assert.Equal(".\\rain\\", RelativePath.FindRelativePathDHI(she, Path.Combine(she, "rain"), false));
            Assert.Equal(".\\..\\dfs0\\", RelativePath.FindRelativePathDHI(she, Path.Combine(root, "dfs0"), false));
            Assert.Equal(".\\", RelativePath.FindRelativePathDHI(she, she, false));
        }

        [Fact]
        public void WrongRegistrationCodeLeavesTheTrialVersion()
        {
            FormDriver.NewFolder(); // the tests' own toolbox folder, not the user's
            Registration registration = new Registration("NEXRAD_Rain_SFWMD_to_dfs0");
            string codeFile = Path.Combine(Registration.GetGartenixToolboxPath(), "NEXRAD_Rain_SFWMD_to_dfs0.reg");
            // An arbitrary 344-character code that must not unlock full functionality.
            File.WriteAllText(codeFile, "AAAA" + new string('B', 340));
            try
            {
                registration.VerifyCodeInFile();
                Assert.False(registration.OkFullFunctionality);
            }
            finally
            {
                // Runs even when an assertion fails, so no code file is left behind.
                File.Delete(codeFile);
            }
        }

        [Fact]
        public void PathListPutsTheNewestFolderFirstWithoutRepeatingOne()
        {
            FilePathList list = new FilePathList();
            list.updatePathList("/a");
            list.updatePathList("/b");
            // Adding /a again moves it ahead of /b instead of repeating it.
            Assert.Equal(new[] { "/a", "/b" }, list.updatePathList("/a"));
            Assert.Equal(1, list.GetIndex("/b"));
        }
    }
}
