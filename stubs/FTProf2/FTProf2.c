/* Stand-in for FTProf2.dll, built as libFTProf2.so: the licence information that RegCtrl reads
   per product. No licence is installed on this machine, so every product is refused (non-zero)
   with zero counts. */

int getLicenseInfo(int product, const char *serverNameOrIp, int *totalLicenses, int *usedLicenses, unsigned int *mask, unsigned int *serial)
{
	*totalLicenses = 0;
	*usedLicenses = 0;
	*mask = 0;
	*serial = 0;
	return 1;
}
