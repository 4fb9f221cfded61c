/*
 * Swaps Console.Out and Console.Error for string writers in each case and restores them in
 * Dispose, so FrozenDebug's output can be compared as text. A failed assert is expected to write
 * to the error stream and, unless its third argument is false, to call Debug.Break.
 */
using System;
using System.IO;
using FrozenFramework.Utils;
using Xunit;

// Swaps the console, so its cases run one at a time.
public class FrozenDebugTests : IDisposable
{
	private readonly TextWriter output = Console.Out, error = Console.Error;
	private readonly StringWriter capturedOutput = new StringWriter(), capturedError = new StringWriter();

	public FrozenDebugTests() {
		Console.SetOut( capturedOutput );
		Console.SetError( capturedError );
	}

	public void Dispose() {
		Console.SetOut( output );
		Console.SetError( error );
	}

	[Fact]
	public void AFailingAssertLogsAndPausesUnlessToldNotTo() {
		FrozenDebug.assert( true, "passes" );
		Assert.Equal( "", capturedOutput.ToString() + capturedError );

		FrozenDebug.assert( false, "first" );
		FrozenDebug.assert( false, "second", false );

		Assert.Equal( "assert failed! first\nassert failed! second\n", capturedError.ToString() );
		// Two asserts failed, but only one pause line appears, because the second passed false.
		Assert.Equal( "Debug.Break: the player pauses\n", capturedOutput.ToString() );
	}

	[Fact]
	public void LogFormatsItsArguments() {
		FrozenDebug.log( "{0} of {1}", 1, "two" );

		Assert.Equal( "1 of two\n", capturedOutput.ToString() );
	}
}
