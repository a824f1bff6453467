/*
 * Parameterless handler shape matching _ChartFXEvents.ReadTemplate (DispId 10); it returns
 * nothing.
 */
using System.Runtime.InteropServices;

namespace ChartfxLib
{
	[ComVisible(false)]
	public delegate void _ChartFXEvents_ReadTemplateEventHandler();
}
