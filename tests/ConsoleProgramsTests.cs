/*
 * Runs each small console program's entry point in this process through Run.Main and checks what
 * it printed and what its public methods return. Parallel test runs are turned off for the
 * assembly because Run.Main swaps the process-wide Console.Out.
 */
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ConsoleProgramsTests
{
	[Fact]
	public void PrincipalGreetsAndAddsThree()
	{
		Assert.Equal("Hola mundo\n", Run.Main("Principal"));
		Assert.Equal(8, new Espacio.Principal().Sumado3());
		Assert.Equal(5, new Espacio.Principal(2).Sumado3());
	}

	[Fact]
	public void DesdeVBPrintsEachSumOnItsOwnLine()
	{
		Assert.Equal("8\n5\n", Run.Main("DesdeVB"));
	}

	[Fact]
	public void DesdeCSPrintsBothSumsOnOneLine()
	{
		Assert.Equal("8 5\n", Run.Main("DesdeCS"));
	}

	[Fact]
	public void ClaseAStartsJavaMainAndKeepsItsDato()
	{
		Assert.Equal("hola mundo\n", Run.Main("ClaseA"));
		ClaseA a = new ClaseA(41);
		Assert.Equal(41, a.getDato());
		Assert.Equal(42, a.suma1());
	}
}
