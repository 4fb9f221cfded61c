/*
 * Wraps Unity logging in methods marked with Conditional attributes. The compiler drops a call,
 * arguments included, unless one of the listed symbols is defined where the call is made. log
 * needs any of the three DEBUG_LEVEL symbols, warn needs ERROR or WARN, and logError needs only
 * ERROR. The asserts need UNITY_EDITOR or DEBUG_LEVEL_LOG.
 */
using System;
using System.Diagnostics;
using UnityEngine;

namespace FrozenFramework.Utils
{
	public class FrozenDebug
	{
	
		[Conditional("DEBUG_LEVEL_LOG"), Conditional("DEBUG_LEVEL_ERROR") ,Conditional("DEBUG_LEVEL_WARN")]
    	public static void log( string format, params System.Object[] paramList )
    	{
        	// string.Format throws FormatException if the format refers to more arguments than
        	// paramList holds.
        	UnityEngine.Debug.Log(string.Format(format, paramList));
    	}

    	[Conditional("DEBUG_LEVEL_ERROR")]
    	[Conditional("DEBUG_LEVEL_WARN")]
    	public static void warn( string format, params System.Object[] paramList )
    	{
        	UnityEngine.Debug.LogWarning(string.Format(format, paramList));
    	}

    	[Conditional("DEBUG_LEVEL_ERROR")]
    	public static void logError( string format, params System.Object[] paramList )
    	{
        	UnityEngine.Debug.LogError(string.Format(format, paramList));
    	}
    	
    	[Conditional("DEBUG_LEVEL_LOG"), Conditional("UNITY_EDITOR")]
    	public static void assert( bool condition )
    	{
	        // Both shorter overloads pass pauseOnFail as true, so a failure pauses by default.
	        assert( condition, string.Empty, true );
    	}
    	
    	[Conditional("UNITY_EDITOR"), Conditional("DEBUG_LEVEL_LOG")]
    	public static void assert( bool condition, string assertString )
    	{
        	assert( condition, assertString, true );
    	}
    	
    	[Conditional("UNITY_EDITOR"), Conditional("DEBUG_LEVEL_LOG")]
    	public static void assert( bool condition, string assertString, bool pauseOnFail )
    	{
        	// The check is made only when the call is compiled in, so a condition with side
        	// effects may never run.
        	if( !condition )
        	{
            	UnityEngine.Debug.LogError("assert failed! " + assertString);
	            // Debug.Break pauses the editor's player after the error is logged.
	            if( pauseOnFail )
                	UnityEngine.Debug.Break();
        	}
    	}
	}
}
