/*
 * Tests a pool of reusable objects grouped by a string type, with the test class itself as the
 * creator handed to the pool, so each new object is a Pooled that holds the pool.
 * Pooled.Deactivate returns the object through DownReusableObject, which is how DeactivateAll puts
 * live objects back.
 */
using FrozenFramework.ReusableObject;
using Xunit;

public class ReusableObjectsFactoryTests : ICreateReusableObject<string>
{
	private class Pooled : IReusableObject<string>
	{
		public ReusableObjectsFactory<string> Pool;
		public string Type { get; set; }
		public bool IsActive { get { return false; } }
		public void Activate() { }
		public void Deactivate() { Pool.DownReusableObject( this ); }
	}

	private readonly ReusableObjectsFactory<string> pool;

	public ReusableObjectsFactoryTests() {
		pool = new ReusableObjectsFactory<string>( this );
	}

	public IReusableObject<string> Create( string type ) {
		return new Pooled { Type = type, Pool = pool };
	}

	[Fact]
	public void RisingGrowsAnEmptyPoolAndReusesWhatIsPutDown() {
		IReusableObject<string> first = pool.RiseReusableObject( "unknown" );
		IReusableObject<string> second = pool.RiseReusableObject( "unknown" );

		Assert.NotSame( first, second );
		Assert.Equal( new[] { first, second }, pool.GetLiveObjects( "unknown" ) );

		pool.DownReusableObject( first );
		// The object put down is handed out again rather than a new one being made, and the live
		// count stays at two.
		Assert.Same( first, pool.RiseReusableObject( "unknown" ) );
		Assert.Equal( 2, pool.GetLiveNumberOfObjects( "unknown" ) );
	}

	[Fact]
	public void DeactivateAllAndGetNotUsedObjectsEmptyThePool() {
		pool.Create( "a" );
		pool.RiseReusableObject( "a" );
		pool.RiseReusableObject( "a" );
		pool.RiseReusableObject( "b" );

		pool.DeactivateAll();

		Assert.Equal( 0, pool.GetLiveNumberOfObjects( "a" ) + pool.GetLiveNumberOfObjects( "b" ) );
		// The first call returns the three objects left unused, and the second finds none, so
		// reading that list also empties it.
		Assert.Equal( 3, pool.GetNotUsedObjects().Count );
		Assert.Empty( pool.GetNotUsedObjects() );
	}
}
