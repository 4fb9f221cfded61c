/*
 * Tests that Strings<T>.Get chooses its text by the UI culture, which the stub Application turns
 * into a system language, with French falling back to English. A key missing from the table is
 * expected to throw an Exception naming both the language and the key.
 */
using System;
using System.Globalization;
using FrozenFramework.Localization;
using Xunit;

public class StringsTests
{
	// The language is kept per enum type, so each language has its own.
	private enum EnglishKey { Hello, Absent }
	private enum PortugueseKey { Hello }
	private enum FrenchKey { Hello }

	[Fact]
	public void GetReadsTheSystemLanguageAndFallsBackToEnglish() {
		CultureInfo.CurrentUICulture = new CultureInfo( "en-US" );
		Assert.Equal( "Hello", Strings<EnglishKey>.Get( EnglishKey.Hello ) );
		CultureInfo.CurrentUICulture = new CultureInfo( "pt-BR" );
		Assert.Equal( "Olá", Strings<PortugueseKey>.Get( PortugueseKey.Hello ) );
		CultureInfo.CurrentUICulture = new CultureInfo( "fr-FR" );
		Assert.Equal( "Hello", Strings<FrenchKey>.Get( FrenchKey.Hello ) );
	}

	[Fact]
	public void AKeyTheTableLacksThrows() {
		CultureInfo.CurrentUICulture = new CultureInfo( "en-US" );
		// Assert.Throws matches the exact type, so Get must throw a plain Exception and not a
		// subclass.
		Exception error = Assert.Throws<Exception>( () => Strings<EnglishKey>.Get( EnglishKey.Absent ) );
		Assert.Equal( "localization error: need string: English-Absent", error.Message );
	}
}
