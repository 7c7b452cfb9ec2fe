/*
 * Wraps a native key-value dictionary. It is either created empty by the parameterless constructor
 * or adopted from an existing pointer. Values are read by fetching the key at an index and then
 * looking up the object for that key. StringValueDictionary converts the whole native dictionary
 * into a managed string map on first use. Count and that map are cached after their first read, so
 * later changes made through SetObjectForKey do not show up in either.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace AlraLio.DeviceServices
{
	#region XRDictionaryWrapper
	public class XRDictionaryWrapper : XRBase, IXRDictionaryWrapper
	{
		#region structuual methods

		[DllImport("AlraLioDevice.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr XRDictionaryCreate();

		[DllImport("AlraLioDevice.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern int XRDictionaryGetCount(IntPtr dictionaryPointer);

		[DllImport("AlraLioDevice.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr XRDictionaryGetKeyAtIndex(IntPtr dictionaryPointer, int index);

		[DllImport("AlraLioDevice.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr XRDictionaryGetObjectForKey(IntPtr dictionaryPointer, IntPtr keyPointer);

		[DllImport("AlraLioDevice.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern void XRDictionarySetObjectForKey(IntPtr dictionaryPointer, IntPtr valuePointer, IntPtr keyPointer);
		#endregion structuual methods

		/// <summary>
		/// Creates a new native dictionary and passes true as XRBase's release flag; the other
		/// constructor takes its flag from the caller.
		/// </summary>
		public XRDictionaryWrapper()
			: base(XRDictionaryCreate(), true)
		{
		}

		private int? _count;
		public XRDictionaryWrapper(IntPtr pointer, bool releasePointerOnDispose)
			: base(pointer, releasePointerOnDispose)
		{
		}

		public int Count
		{
			get
			{
				if (!_count.HasValue)
				{
				_count = XRDictionaryGetCount(Pointer);
				}
				return _count.Value;
			}
		}

		public IXRStringWrapper GetKey(int index)
		{
			return new XRStringWrapper(XRDictionaryGetKeyAtIndex(Pointer, index));
		}

		/// <summary>
		/// The key at the index is wrapped and used to look up its value, and both texts are copied
		/// out before the two wrappers are disposed.
		/// </summary>
		private KeyValuePair<string, string> GetStringKeyValueAtIndex(int index)
		{
			using (var keyStringWrapper = new XRStringWrapper(XRDictionaryGetKeyAtIndex(Pointer, index)))
			{
				using (var valueStringWrapper = new XRStringWrapper(XRDictionaryGetObjectForKey(Pointer, keyStringWrapper.Pointer)))
			{
					return new KeyValuePair<string, string>(keyStringWrapper.StringValue, valueStringWrapper.StringValue);
				}
			}
		}

		Dictionary<string, string> _stringValueDictionary;
		public Dictionary<string, string> StringValueDictionary
		{
			get
			{
				if (_stringValueDictionary == null)
				{
					_stringValueDictionary = new Dictionary<string, string>();
				// Dictionary.Add throws ArgumentException on a duplicate key. Because the field is
				// assigned before this loop, a throw leaves a partly filled map that later reads
				// return as it is.
				for (int i = 0; i < Count; i++)
				{
						var kvp = GetStringKeyValueAtIndex(i);
						_stringValueDictionary.Add(kvp.Key, kvp.Value);
					}
				}
				return _stringValueDictionary;
				}
			}

		#region accessors

		public IXRArrayWrapper GetArrayValue(string key)
		{
			using(var stringWrapper = new XRStringWrapper(key))
				{
				// The array wrapper gets false as its release flag. The key wrapper is disposed on
				// return, after the native lookup has finished with it.
				return new XRArrayWrapper(XRDictionaryGetObjectForKey(Pointer, stringWrapper.Pointer), false);
				}
			}

		public void SetObjectForKey(IXRBase key, IXRBase value)
		{
				// The native setter takes the value pointer before the key pointer, the reverse of
				// this method's own key-then-value parameters.
				XRDictionarySetObjectForKey(Pointer, value.Pointer, key.Pointer);
			}

		#endregion accessors
		}
	#endregion
	}
