/*
 * Stand-in for ole32 (libole32.so), not the system's COM runtime. Mono calls CoCreateInstance from
 * it when a ComImport class is created with new; the CLSID is looked up in a table that the
 * managed stand-in server fills through StubRegister, and an unknown CLSID gives
 * REGDB_E_CLASSNOTREG. StubWrapConnectionPoint wraps a managed connection point in a native object
 * that forwards the five IConnectionPoint methods, so callers receive a real COM object.
 */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

typedef int32_t HRESULT;
typedef struct { unsigned char b[16]; } GUID;
typedef struct Unk Unk;
typedef struct {
    HRESULT (*QueryInterface)(Unk *, const GUID *, void **);
    uint32_t (*AddRef)(Unk *);
    uint32_t (*Release)(Unk *);
    HRESULT (*GetConnectionInterface)(Unk *, GUID *);
    HRESULT (*GetConnectionPointContainer)(Unk *, void **);
    HRESULT (*Advise)(Unk *, void *, uint32_t *);
    HRESULT (*Unadvise)(Unk *, uint32_t);
    HRESULT (*EnumConnections)(Unk *, void **);
} Vtbl;
struct Unk { const Vtbl *v; Unk *inner; uint32_t refs; };

static struct { GUID clsid; Unk *(*make)(void); } table[16];
static int count;

void StubRegister(const GUID *clsid, Unk *(*make)(void))
{
    for (int i = 0; i < count; i++)
        if (!memcmp(&table[i].clsid, clsid, sizeof(GUID))) { table[i].make = make; return; }
    if (count < 16) { table[count].clsid = *clsid; table[count++].make = make; }
}

HRESULT CoCreateInstance(const GUID *clsid, Unk *outer, uint32_t ctx, const GUID *iid, void **out)
{
    for (int i = 0; i < count; i++)
        if (!memcmp(&table[i].clsid, clsid, sizeof(GUID))) {
            Unk *u = table[i].make();
            HRESULT hr = u->v->QueryInterface(u, iid, out);
            u->v->Release(u);
            return hr;
        }
    *out = NULL;
    return (HRESULT)0x80040154;
}

static const GUID IID_IUnknown = {{0,0,0,0, 0,0, 0,0, 0xC0,0,0,0,0,0,0,0x46}};
static const GUID IID_IConnectionPoint = {{0x86,0xB2,0x96,0xB1, 0xB4,0xBA, 0x1A,0x10, 0xB6,0x9C,0x00,0xAA,0x00,0x34,0x1D,0x07}};

static uint32_t AddRef(Unk *w) { return ++w->refs; }
static uint32_t Release(Unk *w)
{
    if (--w->refs) return w->refs;
    w->inner->v->Release(w->inner);
    free(w);
    return 0;
}
static HRESULT QueryInterface(Unk *w, const GUID *iid, void **out)
{
    if (memcmp(iid, &IID_IUnknown, sizeof(GUID)) && memcmp(iid, &IID_IConnectionPoint, sizeof(GUID))) {
        *out = NULL;
        return (HRESULT)0x80004002;
    }
    *out = w;
    AddRef(w);
    return 0;
}
static HRESULT GetConnectionInterface(Unk *w, GUID *iid) { return w->inner->v->GetConnectionInterface(w->inner, iid); }
static HRESULT GetConnectionPointContainer(Unk *w, void **c) { return w->inner->v->GetConnectionPointContainer(w->inner, c); }
static HRESULT Advise(Unk *w, void *sink, uint32_t *cookie) { return w->inner->v->Advise(w->inner, sink, cookie); }
static HRESULT Unadvise(Unk *w, uint32_t cookie) { return w->inner->v->Unadvise(w->inner, cookie); }
static HRESULT EnumConnections(Unk *w, void **e) { return w->inner->v->EnumConnections(w->inner, e); }

static const Vtbl wrapper = { QueryInterface, AddRef, Release, GetConnectionInterface,
    GetConnectionPointContainer, Advise, Unadvise, EnumConnections };

/* Takes over the caller's reference to inner and returns the wrapper with one reference. */
Unk *StubWrapConnectionPoint(Unk *inner)
{
    Unk *w = malloc(sizeof(Unk));
    w->v = &wrapper;
    w->inner = inner;
    w->refs = 1;
    return w;
}
