/* Stand-in for ole32.dll, the Windows COM library, with only the calls the add-in makes to reach the
   running object table. The table itself is managed (RunningObjectTable.cs): it is handed in once by
   SetRunningObjectTable and given back to every caller of GetRunningObjectTable. */

typedef struct IUnknown IUnknown;
struct IUnknown
{
    struct
    {
        long (*QueryInterface)(IUnknown *self, const void *iid, void **object);
        unsigned long (*AddRef)(IUnknown *self);
        unsigned long (*Release)(IUnknown *self);
    } *vtbl;
};

static IUnknown *s_table;

int SetRunningObjectTable(IUnknown *table)
{
    table->vtbl->AddRef(table);
    s_table = table;
    return 0;
}

/* CO_E_NOTINITIALIZED while no table has been handed in. */
int GetRunningObjectTable(int reserved, IUnknown **table)
{
    *table = s_table;
    if (!s_table)
        return 0x800401F0;
    s_table->vtbl->AddRef(s_table);
    return 0;
}

/* The table's monikers need no bind context, so none is made. */
int CreateBindCtx(int reserved, void **context)
{
    *context = 0;
    return 0;
}
