/* Stand-in for Windows' ole32 (COM activation), built into libole32.so for Mono.
   CoCreateInstance hands the CLSID and IID to the factory that the stand-in server registered. */
#define REGDB_E_CLASSNOTREG ((int)0x80040154)

typedef int (*factory_fn)(const void *clsid, const void *iid, void **ppv);

static factory_fn factory;

void RegisterClassFactory(factory_fn fn)
{
    factory = fn;
}

int CoCreateInstance(const void *clsid, void *outer, unsigned int context, const void *iid, void **ppv)
{
    *ppv = 0;
    return factory ? factory(clsid, iid, ppv) : REGDB_E_CLASSNOTREG;
}
