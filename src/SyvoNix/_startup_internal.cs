/*
 * Declares internal delegate signatures; InvokeFeatureActivationOnMainThreadDelegate takes a long
 * and returns a bool marshalled as one byte.
 */
using System.Runtime.InteropServices;

[return: MarshalAs(UnmanagedType.U1)]
internal delegate bool InvokeFeatureActivationOnMainThreadDelegate(long data);

internal delegate void OnDiskSpaceNotificationDelegate(string message);

internal delegate void OnPlayerCommandDelegate(uint commandParamSize);

internal delegate void OnShowUpdateDialogDelegate();

internal delegate void OnShutdownDelegate();
