/*
 * Stand-in for the Windows system libraries that TalraBex.Common calls through P/Invoke, so that
 * those calls run under Mono on Linux:
 *  - Simple MAPI (MAPI32.DLL): MAPILogon, MAPILogoff, MAPISendMail, MAPIResolveName.
 *    MAPISendMail writes each message as one text file into the folder named by the environment
 *    variable TALRABEX_MAPI_OUTBOX, and fails with MAPI_E_FAILURE when that is not set.
 *  - user32: SystemParametersInfo, GetActiveWindow, GetSystemMenu, EnableMenuItem,
 *    SetWindowsHookEx, UnhookWindowsHookEx, CallNextHookEx, GetGuiResources, GetDC, ReleaseDC,
 *    GetDesktopWindow.
 *  - gdi32: GetDeviceCaps.
 * The user32 and gdi32 calls answer as a plain 96 dpi desktop with no input would: there is no
 * active window, hooks are handed a handle but are never called back.
 * Mapped for TalraBex.Common.dll by the dllmap entries in its TalraBex.Common.dll.config.
 * Struct layouts follow the C# declarations (LayoutKind.Sequential, natural alignment, ANSI
 * strings, which Mono passes as UTF-8).
 */
#include <errno.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

#define EXPORT __attribute__((visibility("default")))

/* ---- Simple MAPI ---------------------------------------------------------------------------- */

#define SUCCESS_SUCCESS					0
#define MAPI_E_FAILURE					2
#define MAPI_E_INSUFFICIENT_MEMORY		5
#define MAPI_E_ATTACHMENT_NOT_FOUND		11
#define MAPI_E_UNKNOWN_RECIPIENT		14
#define MAPI_E_INVALID_SESSION			19

#define MAPI_ORIG	0
#define MAPI_TO		1
#define MAPI_CC		2
#define MAPI_BCC	3

typedef struct
{
	uint32_t	mReserved;
	uint32_t	mRecipClass;
	char		*mName;
	char		*mAddress;
	uint32_t	mIDSize;
	void		*mEntryID;
} MapiRecipDesc;

typedef struct
{
	uint32_t	mReserved;
	uint32_t	mFlags;
	uint32_t	mPosition;
	char		*mPath;
	char		*mName;
	void		*mType;
} MapiFileDesc;

typedef struct
{
	uint32_t		mReserved;
	char			*mSubject;
	char			*mNoteText;
	char			*mMessageType;
	char			*mDateReceived;
	char			*mConversationID;
	uint32_t		mFlags;
	MapiRecipDesc	*mOriginator;
	uint32_t		mRecipCount;
	MapiRecipDesc	*mRecips;
	uint32_t		mFileCount;
	MapiFileDesc	*mFiles;
} MapiMessage;

/* Sessions handed out by MAPILogon and still open. */
#define MAX_SESSIONS 16
static uintptr_t mSessions[MAX_SESSIONS];
static uintptr_t mLastSession;

static int SessionSlot(uintptr_t xiSession)
{
	for (int i = 0; i < MAX_SESSIONS && xiSession != 0; i++)
	{
		if (mSessions[i] == xiSession)
		{
			return i;
		}
	}
	return -1;
}

EXPORT uint32_t MAPILogon(uintptr_t xiHWnd, const char *xiProfileName, const char *xiPassword,
	uint32_t xiFlags, uint32_t xiReserved, uintptr_t *xoSession)
{
	for (int i = 0; i < MAX_SESSIONS; i++)
	{
		if (mSessions[i] == 0)
		{
			mSessions[i] = ++mLastSession;
			*xoSession = mSessions[i];
			return SUCCESS_SUCCESS;
		}
	}
	return MAPI_E_INSUFFICIENT_MEMORY;
}

EXPORT uint32_t MAPILogoff(uintptr_t xiSession, uintptr_t xiHWnd, uint32_t xiFlags, uint32_t xiReserved)
{
	int slot = SessionSlot(xiSession);
	if (slot < 0)
	{
		return MAPI_E_INVALID_SESSION;
	}
	mSessions[slot] = 0;
	return SUCCESS_SUCCESS;
}

static const char *Text(const char *xiText)
{
	return xiText != NULL ? xiText : "";
}

static void WriteRecipient(FILE *xiFile, const char *xiLabel, const MapiRecipDesc *xiRecip)
{
	fprintf(xiFile, "%s: %s", xiLabel, Text(xiRecip->mName));
	if (xiRecip->mAddress != NULL && xiRecip->mAddress[0] != '\0')
	{
		fprintf(xiFile, " <%s>", xiRecip->mAddress);
	}
	fputc('\n', xiFile);
}

EXPORT uint32_t MAPISendMail(uintptr_t xiSession, uintptr_t xiHWnd, const MapiMessage *xiMessage,
	uint32_t xiFlags, uint32_t xiReserved)
{
	static const char *recipLabels[] = { "From", "To", "Cc", "Bcc" };
	const char *outbox = getenv("TALRABEX_MAPI_OUTBOX");
	if (outbox == NULL || outbox[0] == '\0' || xiMessage == NULL)
	{
		return MAPI_E_FAILURE;
	}
	if (xiSession != 0 && SessionSlot(xiSession) < 0)
	{
		return MAPI_E_INVALID_SESSION;
	}
	for (uint32_t i = 0; i < xiMessage->mFileCount; i++)
	{
		if (xiMessage->mFiles[i].mPath == NULL || access(xiMessage->mFiles[i].mPath, R_OK) != 0)
		{
			return MAPI_E_ATTACHMENT_NOT_FOUND;
		}
	}

	size_t length = strlen(outbox) + 32;
	char *path = malloc(length);
	if (path == NULL)
	{
		return MAPI_E_INSUFFICIENT_MEMORY;
	}
	snprintf(path, length, "%s/message-XXXXXX.txt", outbox);
	int fd = mkstemps(path, 4);
	free(path);
	FILE *file = fd >= 0 ? fdopen(fd, "w") : NULL;
	if (file == NULL)
	{
		return MAPI_E_FAILURE;
	}

	if (xiMessage->mOriginator != NULL)
	{
		WriteRecipient(file, recipLabels[MAPI_ORIG], xiMessage->mOriginator);
	}
	for (uint32_t i = 0; i < xiMessage->mRecipCount; i++)
	{
		uint32_t recipClass = xiMessage->mRecips[i].mRecipClass;
		WriteRecipient(file, recipClass <= MAPI_BCC ? recipLabels[recipClass] : "To", &xiMessage->mRecips[i]);
	}
	fprintf(file, "Subject: %s\n", Text(xiMessage->mSubject));
	for (uint32_t i = 0; i < xiMessage->mFileCount; i++)
	{
		fprintf(file, "Attachment: %s (%s)\n", xiMessage->mFiles[i].mPath, Text(xiMessage->mFiles[i].mName));
	}
	fprintf(file, "\n%s\n", Text(xiMessage->mNoteText));
	return fclose(file) == 0 ? SUCCESS_SUCCESS : MAPI_E_FAILURE;
}

/* Resolves a name to a recipient of the same name and address. The structure and its strings are
 * separate malloc blocks, as the marshaller frees each of them after copying the recipient out. */
EXPORT uint32_t MAPIResolveName(uintptr_t xiSession, uintptr_t xiHWnd, const char *xiName,
	uint32_t xiFlags, uint32_t xiReserved, MapiRecipDesc **xoRecip)
{
	*xoRecip = NULL;
	if (xiName == NULL || xiName[0] == '\0')
	{
		return MAPI_E_UNKNOWN_RECIPIENT;
	}
	MapiRecipDesc *recip = calloc(1, sizeof(MapiRecipDesc));
	if (recip == NULL)
	{
		return MAPI_E_INSUFFICIENT_MEMORY;
	}
	recip->mRecipClass = MAPI_TO;
	recip->mName = strdup(xiName);
	recip->mAddress = strdup(xiName);
	*xoRecip = recip;
	return SUCCESS_SUCCESS;
}

/* ---- user32 and gdi32 ----------------------------------------------------------------------- */

#define SPI_GETNONCLIENTMETRICS	41
#define LF_FACESIZE				32
#define LOGPIXELSY				88
#define LOGPIXELSX				90
#define ERROR_INVALID_PARAMETER	87
#define ERROR_INVALID_HOOK_HANDLE	1404

typedef struct
{
	int32_t	lfHeight;
	int32_t	lfWidth;
	int32_t	lfEscapement;
	int32_t	lfOrientation;
	int32_t	lfWeight;
	uint8_t	lfItalic;
	uint8_t	lfUnderline;
	uint8_t	lfStrikeOut;
	uint8_t	lfCharSet;
	uint8_t	lfOutPrecision;
	uint8_t	lfClipPrecision;
	uint8_t	lfQuality;
	uint8_t	lfPitchAndFamily;
	char	lfFaceName[LF_FACESIZE];
} LOGFONT;

typedef struct
{
	int32_t	cbSize;
	int32_t	iBorderWidth;
	int32_t	iScrollWidth;
	int32_t	iScrollHeight;
	int32_t	iCaptionWidth;
	int32_t	iCaptionHeight;
	LOGFONT	lfCaptionFont;
	int32_t	iSmCaptionWidth;
	int32_t	iSmCaptionHeight;
	LOGFONT	lfSmCaptionFont;
	int32_t	iMenuWidth;
	int32_t	iMenuHeight;
	LOGFONT	lfMenuFont;
	LOGFONT	lfStatusFont;
	LOGFONT	lfMessageFont;
} NONCLIENTMETRICS;

/* The desktop's one font: 9 pt sans serif at 96 dpi, bold for captions. */
static void FillFont(LOGFONT *xoFont, int32_t xiWeight)
{
	memset(xoFont, 0, sizeof(LOGFONT));
	xoFont->lfHeight = -12;
	xoFont->lfWeight = xiWeight;
	xoFont->lfCharSet = 1;
	strncpy(xoFont->lfFaceName, "Microsoft Sans Serif", LF_FACESIZE - 1);
}

EXPORT int32_t SystemParametersInfo(int32_t xiAction, int32_t xiParam, NONCLIENTMETRICS *xoMetrics, int32_t xiWinIni)
{
	if (xiAction != SPI_GETNONCLIENTMETRICS || xoMetrics == NULL || xiParam != (int32_t)sizeof(NONCLIENTMETRICS))
	{
		errno = ERROR_INVALID_PARAMETER;
		return 0;
	}
	xoMetrics->iBorderWidth = 1;
	xoMetrics->iScrollWidth = 16;
	xoMetrics->iScrollHeight = 16;
	xoMetrics->iCaptionWidth = 18;
	xoMetrics->iCaptionHeight = 18;
	FillFont(&xoMetrics->lfCaptionFont, 700);
	xoMetrics->iSmCaptionWidth = 12;
	xoMetrics->iSmCaptionHeight = 15;
	FillFont(&xoMetrics->lfSmCaptionFont, 700);
	xoMetrics->iMenuWidth = 18;
	xoMetrics->iMenuHeight = 18;
	FillFont(&xoMetrics->lfMenuFont, 400);
	FillFont(&xoMetrics->lfStatusFont, 400);
	FillFont(&xoMetrics->lfMessageFont, 400);
	return 1;
}

/* Stand-ins for the desktop window, its device context and a window's system menu. */
static int mDesktop, mDesktopDC, mSystemMenu;

EXPORT void *GetActiveWindow(void)
{
	return NULL;
}

EXPORT void *GetDesktopWindow(void)
{
	return &mDesktop;
}

EXPORT void *GetDC(void *xiHWnd)
{
	return &mDesktopDC;
}

EXPORT int32_t ReleaseDC(void *xiHWnd, void *xiHDC)
{
	return xiHDC == &mDesktopDC ? 1 : 0;
}

EXPORT int32_t GetDeviceCaps(void *xiHDC, int32_t xiIndex)
{
	return (xiIndex == LOGPIXELSX || xiIndex == LOGPIXELSY) ? 96 : 0;
}

EXPORT void *GetSystemMenu(void *xiHWnd, int32_t xiRevert)
{
	return xiRevert ? NULL : &mSystemMenu;
}

/* Returns the item's previous state: every item starts enabled (MF_ENABLED). */
EXPORT int32_t EnableMenuItem(void *xiMenu, uint32_t xiIDEnableItem, uint32_t xiEnable)
{
	return 0;
}

/* No GDI or USER objects are made through this library. */
EXPORT int32_t GetGuiResources(void *xiProcess, int32_t xiFlags)
{
	return 0;
}

/* Hooks installed and not yet removed; with no input here none is ever called. */
#define MAX_HOOKS 32
static int32_t mHooks[MAX_HOOKS];
static int32_t mLastHook;

EXPORT int32_t SetWindowsHookEx(int32_t xiIdHook, void *xiProc, void *xiModule, int32_t xiThreadId)
{
	for (int i = 0; i < MAX_HOOKS; i++)
	{
		if (mHooks[i] == 0)
		{
			mHooks[i] = ++mLastHook;
			return mHooks[i];
		}
	}
	errno = ERROR_INVALID_PARAMETER;
	return 0;
}

EXPORT int32_t UnhookWindowsHookEx(int32_t xiHook)
{
	for (int i = 0; i < MAX_HOOKS; i++)
	{
		if (xiHook != 0 && mHooks[i] == xiHook)
		{
			mHooks[i] = 0;
			return 1;
		}
	}
	errno = ERROR_INVALID_HOOK_HANDLE;
	return 0;
}

EXPORT int32_t CallNextHookEx(int32_t xiHook, int32_t xiCode, int32_t xiWParam, void *xiLParam)
{
	return 0;
}
