using System;
using AlraLio.ColorEnumerations;

namespace ATSIICore
{
	/// <summary>
	/// Formalization of errors that arise when a partiuclar calibration
	/// space is called for, but an inappropriate calibration space value is
	/// passed in.
	/// </summary>
	public class MismatchedCalSpaceException : System.Exception
	{
		/// <summary>
		/// Both values are kept so a handler can report which space was expected and which one was
		/// supplied.
		/// </summary>
		private readonly ECalSpaceType _nativeCalSpace;
		private readonly ECalSpaceType _currentCalSpace;

		public MismatchedCalSpaceException(ECalSpaceType native, 
			ECalSpaceType current)
		{
			_nativeCalSpace = native;
			_currentCalSpace = current;
		}

		public ECalSpaceType NativeCalSpace { get { return _nativeCalSpace; } }

		public ECalSpaceType CurrentCalSpace { get { return _currentCalSpace; } }
	}
}
