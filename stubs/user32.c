/*
 * A stand-in for Windows' user32 SendMessage, for running RichTextBoxEx under Mono on Linux.
 * The rich edit control is Windows' own and is not rebuilt: this answers only the two messages
 * the project sends. EM_GETOLEINTERFACE hands out one static COM object that answers IUnknown,
 * IRichEditOle and ITextDocument and holds no objects; EM_FORMATRANGE renders nothing and says
 * the whole range fits. Any other message returns 0.
 * Build: gcc -shared -fPIC -o libuser32.so user32.c
 */
#include <stddef.h>
#include <string.h>

#define WM_USER 0x0400
#define EM_FORMATRANGE (WM_USER + 57)
#define EM_GETOLEINTERFACE (WM_USER + 60)
#define S_OK 0
#define E_NOTIMPL ((int)0x80004001)
#define E_NOINTERFACE ((int)0x80004002)

typedef struct { unsigned int d1; unsigned short d2, d3; unsigned char d4[8]; } GUID;
typedef struct { int left, top, right, bottom; } RECT;
typedef struct { int cpMin, cpMax; } CHARRANGE;
typedef struct { void *hdc, *hdcTarget; RECT rc, rcPage; CHARRANGE chrg; } FORMATRANGE;

typedef struct { const void **vtbl; } Object;

static const GUID iids[] = {
  { 0x00000000, 0x0000, 0x0000, { 0xC0, 0, 0, 0, 0, 0, 0, 0x46 } }, /* IUnknown */
  { 0x00020D00, 0x0000, 0x0000, { 0xC0, 0, 0, 0, 0, 0, 0, 0x46 } }, /* IRichEditOle */
  { 0x8CC497C0, 0xA1DF, 0x11CE, { 0x80, 0x98, 0x00, 0xAA, 0x00, 0x47, 0xBE, 0x5D } }, /* ITextDocument */
};

static int references;

static unsigned int AddRef(Object *self) { return ++references; }

static unsigned int Release(Object *self) { return --references; }

static int QueryInterface(Object *self, const GUID *iid, void **result) {
  for (size_t i = 0; i < sizeof iids / sizeof iids[0]; i++) {
    if (memcmp(iid, &iids[i], sizeof(GUID)) == 0) {
      *result = self;
      AddRef(self);
      return S_OK;
    }
  }
  *result = NULL;
  return E_NOINTERFACE;
}

static int NoObjects(Object *self) { return 0; }

static int NotImplemented(Object *self) { return E_NOTIMPL; }

/* IRichEditOle's slots in order: IUnknown's three, GetClientSite, GetObjectCount, GetLinkCount,
   then GetObject to ImportDataObject. */
static const void *vtbl[19] = {
  (const void *)QueryInterface, (const void *)AddRef, (const void *)Release,
  (const void *)NotImplemented, (const void *)NoObjects, (const void *)NoObjects,
  (const void *)NotImplemented, (const void *)NotImplemented, (const void *)NotImplemented,
  (const void *)NotImplemented, (const void *)NotImplemented, (const void *)NotImplemented,
  (const void *)NotImplemented, (const void *)NotImplemented, (const void *)NotImplemented,
  (const void *)NotImplemented, (const void *)NotImplemented, (const void *)NotImplemented,
  (const void *)NotImplemented,
};

static Object object = { vtbl };

int SendMessage(void *hWnd, int msg, int wParam, void *lParam) {
  switch (msg) {
    case EM_GETOLEINTERFACE:
      AddRef(&object);
      *(void **)lParam = &object;
      return 1;

    case EM_FORMATRANGE:
      if (lParam == NULL) {
        return 0;
      }
      return ((FORMATRANGE *)lParam)->chrg.cpMax;

    default:
      return 0;
  }
}
