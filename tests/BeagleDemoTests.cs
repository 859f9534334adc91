/*
 * Runs BeagleDemo under mono with a throwaway folder as HOME, gathers its first two printed lines,
 * then kills it and checks them against the expected hits.
 */
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Xunit;

public class BeagleDemoTests
{
	[Fact]
	public async Task PrintsAHitForEachFileWhoseNameOrTextHoldsTheWord()
	{
		string home = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		Directory.CreateDirectory(Path.Combine(home, "notes"));
		Directory.CreateDirectory(Path.Combine(home, ".cache"));
		// Upper case LIBRARY still has to be reported, so the text match must ignore case.
		File.WriteAllText(Path.Combine(home, "letter.txt"), "Dear Ana, the LIBRARY opens at nine.");
		File.WriteAllText(Path.Combine(home, "notes", "library-hours"), "nine to five");
		File.WriteAllText(Path.Combine(home, "shopping.txt"), "bread, milk");
		// These hidden paths hold the word yet are not expected, so dot-prefixed entries must be
		// skipped.
		File.WriteAllText(Path.Combine(home, ".cache", "library.txt"), "library");
		File.WriteAllText(Path.Combine(home, ".library"), "library");

		using (var demo = Run.Start("BeagleDemo", "library", home))
		{
			List<string> lines = new List<string>();
			Task reading = Task.Run(() => { while (lines.Count < 2) lines.Add(demo.StandardOutput.ReadLine()); });
			await Task.WhenAny(reading, Task.Delay(20000));
			demo.Kill();
			lines.Add(demo.StandardOutput.ReadToEnd());
			// Sorting makes the check independent of output order, and the empty remainder read
			// after the kill sorts first.
			lines.Sort();
			Assert.Equal(new[] {
				"",
				"Hit: file://" + Path.Combine(home, "letter.txt"),
				"Hit: file://" + Path.Combine(home, "notes", "library-hours"),
			}, lines);
		}
		Directory.Delete(home, true);
	}
}
