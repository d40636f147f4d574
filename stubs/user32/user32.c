/* Stand-in for Windows' user32.dll, which Mono lacks: SendMessageW does nothing and returns 0. */
void *SendMessageW(void *window, int message, int wParam, const void *lParam)
{
    return 0;
}
