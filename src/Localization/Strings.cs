/*
 * Returns localized text for enum keys of type T. The first Get picks the system language, or
 * English if it is neither English nor Portuguese. It then loads the first "Strings" resource as
 * XML once and maps each name attribute to its element text. After that first call the language
 * stays fixed.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

namespace FrozenFramework.Localization {
	
	public static class Strings<T> {
				
		private 	static readonly SystemLanguage          DefaultLanguage = SystemLanguage.English;
		private		static 			SystemLanguage? 		_myLanguage = null;
		private		static 			IDictionary<T,string> 	_dictionary;
		
		public static SystemLanguage? MyLanguage {
        	get { 
				return _myLanguage; 
			}
        	
        	private set {
            	_myLanguage = value;
        	}
    	}
		
		private static IDictionary<T,string> Dictionary
		{
        	get
        	{
            	// Static fields exist once per closed type T, so each enum type builds and caches
            	// its own table.
            	if( Strings<T>._dictionary == null )
            	{
                	_dictionary = new Dictionary<T, string>();

	                string  xmlText       =	( (TextAsset) Resources.LoadAll("Strings")[0] ).text;
            	
            	    System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            	    doc.XmlResolver = null;
                	doc.LoadXml( xmlText );

	                // For example, Portuguese selects every /resources/Portuguese element.
	                System.Xml.XmlNodeList nodes = doc.SelectNodes("/resources/" + MyLanguage.ToString() );

				    foreach (System.Xml.XmlNode node in nodes) {
                    	// T must be an enum, and Enum.Parse throws if a name attribute is not one
                    	// of its members. A repeated name keeps the last text.
                    	T key = (T) System.Enum.Parse( typeof(T), node.Attributes["name"].InnerText );
                    	_dictionary[ key ] = node.InnerText ;
                	}
            	}

            	return _dictionary;
        	}
    	}
		
		public static string Get( T key ) {
			
			// Only the first call picks a language, so later changes to the system language are
			// ignored.
			if( !MyLanguage.HasValue ) {
				
				MyLanguage = Application.systemLanguage;
		        if( MyLanguage != SystemLanguage.English &&
		            MyLanguage != SystemLanguage.Portuguese )
		        {
		            MyLanguage = DefaultLanguage;
		        }
			}
			
			if( Strings<T>.Dictionary.ContainsKey( key ) ) {
                return Strings<T>.Dictionary[key];
            } else {
                // A missing key fails loudly, and the message gives both the language and the key.
                throw new Exception("localization error: need string: " +  MyLanguage.Value  + "-" + key);
            }
		}
		
		
	}
}
