/* Stand-in for the parts of the Windows COM runtime (ole32) that Mono calls on Linux.
 * CoCreateInstance hands every creation to the factory that the managed stand-in server
 * registers with SetFactory. NewForwarder makes a plain IUnknown whose QueryInterface is
 * answered by a managed callback, so that a managed object can be handed out as a real COM
 * object (an RCW) that Marshal.ReleaseComObject accepts; its last Release is reported back. */
#include <stdlib.h>
#include <string.h>

#define REGDB_E_CLASSNOTREG ((int)0x80040154)

typedef int (*factory_fn)(const void *clsid, const void *iid, void **ppv);
typedef int (*query_fn)(const void *iid, void **ppv);
typedef void (*released_fn)(void);

static factory_fn factory;

void SetFactory(factory_fn fn)
{
	factory = fn;
}

int CoCreateInstance(const void *clsid, void *outer, unsigned int context, const void *iid, void **ppv)
{
	*ppv = NULL;
	return factory ? factory(clsid, iid, ppv) : REGDB_E_CLASSNOTREG;
}

typedef struct Forwarder {
	const void *const *vtbl;
	int refs;
	query_fn query;
	released_fn released;
} Forwarder;

static const unsigned char IID_IUnknown[16] = { 0, 0, 0, 0, 0, 0, 0, 0, 0xC0, 0, 0, 0, 0, 0, 0, 0x46 };

static unsigned int AddRef(Forwarder *self)
{
	return ++self->refs;
}

static unsigned int Release(Forwarder *self)
{
	int refs = --self->refs;
	if (refs == 0) {
		self->released();
		free(self);
	}
	return refs;
}

static int QueryInterface(Forwarder *self, const void *iid, void **ppv)
{
	if (memcmp(iid, IID_IUnknown, 16) == 0) {
		AddRef(self);
		*ppv = self;
		return 0;
	}
	return self->query(iid, ppv);
}

static const void *const forwarder_vtbl[] = { (void *)QueryInterface, (void *)AddRef, (void *)Release };

void *NewForwarder(query_fn query, released_fn released)
{
	Forwarder *f = calloc(1, sizeof *f);
	f->vtbl = forwarder_vtbl;
	f->refs = 1;
	f->query = query;
	f->released = released;
	return f;
}
