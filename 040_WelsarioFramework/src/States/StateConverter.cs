/*
 * Pairs a forward and a reverse conversion between two types; StringToString is the identity pair
 * for strings.
 */
using System;

namespace Welsario.Framework.States
{
    public class StateConverter<TIn, TOut>
	{
		public Func<TIn, TOut> Direct { get; set; }
		public Func<TOut, TIn> Reverse { get; set; }
		}

	public static class StateConverters
		{
		public static readonly StateConverter<string, string> StringToString = new StateConverter<string, string>
			{
			Direct = w => w,
			Reverse = w => w
			};
		}
	}
