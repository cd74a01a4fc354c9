/* Stand-in for 3dcon.dll (the 3D mouse driver link the main window opens at start, Init3D, and
   asks about each window message above WM_USER, Handle3DEvent), built as lib3dcon.so. No 3D mouse
   is attached here: Init3D reports no device (0), so the main window never forwards messages, and
   Handle3DEvent reports that a message is no 3D mouse event (0) and leaves the nine values at 0. */

int Init3D(unsigned int window_handle, int app)
{
	(void)window_handle;
	(void)app;
	return 0;
}

int Handle3DEvent(unsigned int msg, unsigned int wparam, unsigned int lparam, int *values)
{
	int i;
	(void)msg;
	(void)wparam;
	(void)lparam;
	if (values)
		for (i = 0; i < 9; i++)
			values[i] = 0;
	return 0;
}
