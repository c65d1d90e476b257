/* Stand-in for the Windows shell's shell32.dll, which this machine lacks. ProjectNode calls only
 * ExtractIcon, to show an assembly's icon in the project tree; this one finds no icon, so the node
 * keeps its own image. Built as libshell32.so beside Localize.Net.exe, where Mono looks for
 * "shell32.dll"; it must not be named *.dll, since the program loads every *.dll in its folder as
 * an assembly. */
#include <stddef.h>

void *ExtractIcon(void *instance, const char *exeName, unsigned int iconIndex)
{
	(void)instance;
	(void)exeName;
	(void)iconIndex;
	return NULL;
}
