/* Stand-in for the window-class calls of user32.dll, which does not exist under Mono: built with gcc
   into libuser32.so beside the program. Each class value is kept per index; as every window of the
   program shares one class here, the window handle is not looked at. */
#define SLOTS 32

static int indexes[SLOTS];
static int values[SLOTS];
static int used;

static int *slot(int index)
{
    int i;
    for (i = 0; i < used; i++)
        if (indexes[i] == index)
            return &values[i];
    if (used == SLOTS)
        return 0;
    indexes[used] = index;
    values[used] = 0;
    return &values[used++];
}

int GetClassLong(void *hwnd, int index)
{
    int *value = slot(index);
    return value ? *value : 0;
}

int SetClassLong(void *hwnd, int index, int newValue)
{
    int *value = slot(index);
    int previous;
    if (!value)
        return 0;
    previous = *value;
    *value = newValue;
    return previous;
}
