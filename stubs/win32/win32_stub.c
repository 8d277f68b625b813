/*
 * Stand-in for three Windows DLL functions that lorsarix calls, for Mono on Linux:
 *   kernel32   GetPrivateProfileString, WritePrivateProfileString (inifile.cs)
 *   USER32.DLL PostMessage (event_listener.cs, fm_mkscd.cs, fm_property_ld.cs, fm_simpleld.cs)
 * Built as libwin32_stub.so beside lorsarix.exe and mapped there by the <dllmap> entries of
 * App.config (lorsarix.exe.config); Windows ignores them and calls the real DLLs.
 * Signatures follow the callers' DllImports: ANSI strings, int window handle.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <pthread.h>
#include <X11/Xlib.h>

/* ---- profile files ---- */

/* The callers pass Windows paths (".\raidview.conf"): backslashes become slashes, and a relative
 * path stays relative to the working directory. */
static void unix_path(const char *path, char *out, size_t size)
{
	size_t i;
	for (i = 0; path[i] && i + 1 < size; i++)
		out[i] = path[i] == '\\' ? '/' : path[i];
	out[i] = '\0';
}

/* Whole file as a NUL-terminated string, or NULL when it can't be read. */
static char *read_file(const char *path)
{
	FILE *f = fopen(path, "rb");
	char *buf;
	long n;
	if (!f)
		return NULL;
	fseek(f, 0, SEEK_END);
	n = ftell(f);
	fseek(f, 0, SEEK_SET);
	buf = malloc(n + 1);
	if (buf)
		buf[fread(buf, 1, n, f)] = '\0';
	fclose(f);
	return buf;
}

/* Bounds [*b, *e) of the line at p without surrounding blanks; returns the next line's start. */
static const char *trimmed_line(const char *p, const char **b, const char **e)
{
	const char *end = p + strcspn(p, "\n");
	while (p < end && (*p == ' ' || *p == '\t'))
		p++;
	*b = p;
	while (end > p && (end[-1] == ' ' || end[-1] == '\t' || end[-1] == '\r'))
		end--;
	*e = end;
	p += strcspn(p, "\n");
	return *p ? p + 1 : p;
}

/* Is [b, e) "[section]"? (names compare without case, as on Windows) */
static int is_section(const char *b, const char *e, const char *section)
{
	size_t n = strlen(section);
	return e - b == (long)n + 2 && b[0] == '[' && e[-1] == ']' && strncasecmp(b + 1, section, n) == 0;
}

/* If [b, e) is "key = value", points *v at the value and returns 1. */
static int is_key(const char *b, const char *e, const char *key, const char **v)
{
	const char *eq = memchr(b, '=', e - b);
	const char *k = eq;
	size_t n = strlen(key);
	if (!eq || b[0] == '[')
		return 0;
	while (k > b && (k[-1] == ' ' || k[-1] == '\t'))
		k--;
	if (k - b != (long)n || strncasecmp(b, key, n) != 0)
		return 0;
	for (eq++; eq < e && (*eq == ' ' || *eq == '\t'); eq++)
		;
	*v = eq;
	return 1;
}

/* Finds the section, then the key's line in it. Returns the start of the section's body (NULL when
 * the section is missing); *line and *next bound the key's line (NULL when missing); *end is where the
 * section's last non-blank line ends. */
static const char *find_key(const char *text, const char *section, const char *key,
	const char **line, const char **next, const char **end, const char **v, const char **ve)
{
	const char *p = text, *b, *e, *q, *body = NULL;
	*line = NULL;
	while (*p) {
		q = trimmed_line(p, &b, &e);
		if (body && b < e && *b == '[')
			break;
		if (!body && is_section(b, e, section))
			body = *end = q;
		else if (body && b < e) {
			*end = q;
			if (!*line && is_key(b, e, key, v)) {
				*line = p;
				*next = q;
				*ve = e;
			}
		}
		p = q;
	}
	return body;
}

static int copy_cut(char *out, int size, const char *s, size_t n)
{
	if (size <= 0)
		return 0;
	if (n > (size_t)size - 1)
		n = size - 1;
	memcpy(out, s, n);
	out[n] = '\0';
	return (int)n;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
	char *ret, int size, const char *file)
{
	char path[4096];
	char *text;
	const char *line, *next, *end, *v, *ve;
	int n;
	unix_path(file, path, sizeof path);
	text = read_file(path);
	if (text && find_key(text, section, key, &line, &next, &end, &v, &ve) && line)
		n = copy_cut(ret, size, v, ve - v);
	else
		n = copy_cut(ret, size, def ? def : "", def ? strlen(def) : 0);
	free(text);
	return n;
}

long WritePrivateProfileString(const char *section, const char *key, const char *val,
	const char *file)
{
	char path[4096];
	char *text, *empty = "";
	const char *line, *next, *end, *v, *ve, *body;
	FILE *f;
	int ok;
	unix_path(file, path, sizeof path);
	text = read_file(path);
	if (!text)
		text = empty;
	body = find_key(text, section, key, &line, &next, &end, &v, &ve);
	f = fopen(path, "wb");
	if (!f) {
		if (text != empty)
			free(text);
		return 0;
	}
	if (!body)      /* new section at the end */
		fprintf(f, "%s%s[%s]\n%s=%s\n", text,
			*text && text[strlen(text) - 1] != '\n' ? "\n" : "", section, key, val);
	else if (line)  /* replace the key's line */
		fprintf(f, "%.*s%s=%s\n%s", (int)(line - text), text, key, val, next);
	else            /* new key after the section's last line */
		fprintf(f, "%.*s%s%s=%s\n%s", (int)(end - text), text,
			end > text && end[-1] != '\n' ? "\n" : "", key, val, end);
	ok = fclose(f) == 0;
	if (text != empty)
		free(text);
	return ok;
}

/* ---- PostMessage ---- */

/* Mono's X11 driver takes a ClientMessage of this type, sent to a window of its own, as a posted
 * message: data.l[0..3] = hwnd, msg, wParam, lParam go to that window's WndProc. The stub sends it
 * over its own display connection. */
static pthread_mutex_t post_lock = PTHREAD_MUTEX_INITIALIZER;
static Display *post_display;
static Atom post_atom;
static int post_failed;
static int (*prev_handler)(Display *, XErrorEvent *);

/* Errors on the stub's own connection (BadWindow for a window already gone) are only noted;
 * Xlib's default handler would end the process. Others go to the handler that was set before. */
static int post_error(Display *d, XErrorEvent *e)
{
	if (d == post_display) {
		post_failed = 1;
		return 0;
	}
	return prev_handler ? prev_handler(d, e) : 0;
}

int PostMessage(int hwnd, int msg, int wparam, int lparam)
{
	XEvent ev;
	int ok = 0;
	pthread_mutex_lock(&post_lock);
	if (!post_display && (post_display = XOpenDisplay(NULL)) != NULL) {
		prev_handler = XSetErrorHandler(post_error);
		post_atom = XInternAtom(post_display, "_SWF_PostMessageAtom", False);
	}
	if (post_display) {
		memset(&ev, 0, sizeof ev);
		ev.xclient.type = ClientMessage;
		ev.xclient.window = (Window)(unsigned int)hwnd;
		ev.xclient.message_type = post_atom;
		ev.xclient.format = 32;
		ev.xclient.data.l[0] = hwnd;
		ev.xclient.data.l[1] = msg;
		ev.xclient.data.l[2] = wparam;
		ev.xclient.data.l[3] = lparam;
		post_failed = 0;
		XSendEvent(post_display, ev.xclient.window, False, NoEventMask, &ev);
		XSync(post_display, False);
		ok = !post_failed;
	}
	pthread_mutex_unlock(&post_lock);
	return ok;
}
