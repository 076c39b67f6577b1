/*
 * Keeps KsImage objects under string keys in a Hashtable. Add and Remove return false after
 * writing the exception text to the console, and Find returns null for an unknown key. Clear and
 * Dispose only empty the table and never dispose the images.
 */
using System;
using System.Collections;

namespace KsAPI.KsGarphics
{
	public class KsImageContainer : IDisposable
	{
		protected Hashtable  m_pHashTable;
		public KsImageContainer()
		{
			m_pHashTable = new Hashtable();
		}

		public KsImageContainer(int capacity)
		{
			m_pHashTable = new Hashtable(capacity);
		}

		public bool Add( string key, KsImage pImage)
		{
			bool blRet = true;
			// A duplicate key makes Hashtable.Add throw, so the earlier entry is kept and false is
			// returned.
			try{	m_pHashTable.Add( key, pImage );	}
			catch( Exception ex ){ Console.Write(ex.Message);	blRet = false;	}
			return blRet;
		}
		public bool Remove( string key )
		{
			bool blRet = true;
			try{	m_pHashTable.Remove(key);	}
			catch( Exception ex ){ Console.Write(ex.Message);	blRet = false;	}
			return blRet;
		}
        public KsImage Find( string key )
		{
			if(m_pHashTable.ContainsKey(key))
			{
				return (KsImage)m_pHashTable[key];
			}
			return null;
		}
		public void Clear()
		{
			if(m_pHashTable!=null){	m_pHashTable.Clear();	}
		}
		public void Dispose()
		{
			Clear();
		}
	}
}
