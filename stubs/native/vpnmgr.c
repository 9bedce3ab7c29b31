/* Stand-in for vpnmgr.dll, the VPN library behind DALLELOR.Wrapper. It serves the locations of
   the table below. It needs its control process: the start-up that initVpnmgr begins connects to
   vpnctrl (stubs/vpnctrl) on 127.0.0.1:10014, trying for five seconds while vpnctrl starts, and
   the end of that connection is reported as the service disconnected. Activating connects to the current location at once. The user's address
   is then that location's virtual address, otherwise the address this machine reaches the
   service from. Start-up, activation, deactivation, location updates (after start-up, and every
   second while connected) and the user info, which a library asks its servers for, report
   through the callbacks from the library's own threads; the cluster list and the current cluster
   are answered at once, on the caller's thread. */
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <unistd.h>
#include <arpa/inet.h>
#include <netinet/in.h>
#include <sys/socket.h>

/* The values of Wrapper's enums. */
enum { INIT_FAIL, INIT_SUCCESS, INIT_ALREADY_INIT };
enum { DEINIT_FAIL, DEINIT_SUCCESS, DEINIT_NOT_INIT_YET };
enum { VPN_API_INITIALIZED, VPN_READY_TO_ACTIVATE, VPN_CONFIGURING_STATE, API_STATUS_CORE_READY };
enum { STATE_DISCONNECTED, STATE_SECURE, STATE_UNSECURE, STATE_ACTIVATING, STATE_ACTIVATED, STATE_DEACTIVATING };
enum { SERVICE_CANNOT_CONNECT, SERVICE_DISCONNECTED }; /* of the error group VPN_ERROR_SERVICE (0) */

typedef void (*status_callback)(int status);
typedef void (*state_callback)(int state);
typedef void (*error_callback)(int group, int type, const char *info);
typedef void (*log_callback)(const uint16_t *line);
typedef void (*text_callback)(const char *text);

/* The name setCurrentCluster takes, the country code and the address a connection there gets. */
typedef struct { const char *name, *country, *address; } location;
static const location locations[] = {
    { "Canada", "ca", "203.0.113.11" },
    { "England", "gb", "203.0.113.12" },
    { "France", "fr", "203.0.113.13" },
    { "Germany", "de", "203.0.113.14" },
    { "Netherlands", "nl", "203.0.113.15" },
    { "US", "us", "203.0.113.16" },
};
#define LOCATIONS (int)(sizeof locations / sizeof locations[0])

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
/* Changes at every init and deinit: the threads of an ended session call nothing back. */
static int session;
static int initialized, current, connected = -1, service = -1;
static char own_address[INET_ADDRSTRLEN] = "Unknown";
static status_callback on_status;
static state_callback on_state;
static error_callback on_error;
static log_callback on_log;

#define CALLBACK(s, handler) \
    pthread_mutex_lock(&lock); \
    __typeof__(handler) f = session == (s) ? handler : NULL; \
    pthread_mutex_unlock(&lock); \
    if (f)

static void status(int s, int value) { CALLBACK(s, on_status) f(value); }
static void state(int s, int value) { CALLBACK(s, on_state) f(value); }
static void error(int s, int type, const char *info) { CALLBACK(s, on_error) f(0, type, info); }

static void log_line(int s, const char *line)
{
    uint16_t wide[256];
    size_t i;
    for (i = 0; line[i] && i < 255; i++) wide[i] = (unsigned char)line[i];
    wide[i] = 0;
    CALLBACK(s, on_log) f(wide);
}

static void spawn(void *(*run)(void *), void *arg)
{
    pthread_t thread;
    if (pthread_create(&thread, NULL, run, arg) == 0) pthread_detach(thread);
}

static void *location_update(void *arg)
{
    int s = (int)(intptr_t)arg, again;
    do {
        usleep(300000);
        log_line(s, "LocationStatusUpdater: [location update] : completed = true");
        pthread_mutex_lock(&lock);
        again = session == s && connected >= 0;
        pthread_mutex_unlock(&lock);
        if (again) usleep(700000);
    } while (again);
    return NULL;
}

static void *start(void *arg)
{
    int s = (int)(intptr_t)arg, fd = -1, lost = 0, tries = 0;
    struct sockaddr_in to = { .sin_family = AF_INET, .sin_port = htons(10014) }, from;
    socklen_t length = sizeof from;
    char byte;

    status(s, VPN_API_INITIALIZED);
    to.sin_addr.s_addr = htonl(INADDR_LOOPBACK);
    while (fd < 0) {
        fd = socket(AF_INET, SOCK_STREAM, 0);
        if (connect(fd, (struct sockaddr *)&to, sizeof to) == 0) break;
        close(fd);
        fd = -1;
        if (++tries == 50) {
            error(s, SERVICE_CANNOT_CONNECT, "vpnctrl does not answer on 127.0.0.1:10014");
            return NULL;
        }
        usleep(100000);
    }
    getsockname(fd, (struct sockaddr *)&from, &length);
    pthread_mutex_lock(&lock);
    if (session == s) {
        service = fd;
        inet_ntop(AF_INET, &from.sin_addr, own_address, sizeof own_address);
    }
    pthread_mutex_unlock(&lock);
    status(s, API_STATUS_CORE_READY);
    state(s, STATE_UNSECURE);
    spawn(location_update, (void *)(intptr_t)s);
    status(s, VPN_READY_TO_ACTIVATE);

    while (recv(fd, &byte, 1, 0) > 0) {
    }
    /* deinit shut the connection, or vpnctrl ended. */
    pthread_mutex_lock(&lock);
    if (session == s) {
        service = -1;
        lost = connected >= 0;
        connected = -1;
    }
    pthread_mutex_unlock(&lock);
    close(fd);
    error(s, SERVICE_DISCONNECTED, "vpnctrl closed the service connection");
    if (lost) state(s, STATE_DISCONNECTED);
    return NULL;
}

static void *activation(void *arg)
{
    int s = (int)(intptr_t)arg;
    state(s, STATE_ACTIVATING);
    usleep(200000);
    pthread_mutex_lock(&lock);
    if (session == s) connected = current;
    pthread_mutex_unlock(&lock);
    state(s, STATE_ACTIVATED);
    usleep(300000);
    spawn(location_update, (void *)(intptr_t)s);
    state(s, STATE_SECURE);
    return NULL;
}

static void *deactivation(void *arg)
{
    int s = (int)(intptr_t)arg;
    state(s, STATE_DEACTIVATING);
    usleep(200000);
    pthread_mutex_lock(&lock);
    if (session == s) connected = -1;
    pthread_mutex_unlock(&lock);
    state(s, STATE_UNSECURE);
    return NULL;
}

int initVpnmgr(const char *app_id, const uint16_t *app_data_dir, status_callback status_handler,
               state_callback state_handler, error_callback error_handler, log_callback log_handler)
{
    int s;
    pthread_mutex_lock(&lock);
    if (initialized) {
        /* A second start hands over its own handlers: they are the ones it keeps alive. */
        on_status = status_handler;
        on_state = state_handler;
        on_error = error_handler;
        on_log = log_handler;
        pthread_mutex_unlock(&lock);
        return INIT_ALREADY_INIT;
    }
    if (!app_id || !*app_id || !app_data_dir || !*app_data_dir) {
        pthread_mutex_unlock(&lock);
        return INIT_FAIL;
    }
    initialized = 1;
    s = ++session;
    on_status = status_handler;
    on_state = state_handler;
    on_error = error_handler;
    on_log = log_handler;
    pthread_mutex_unlock(&lock);
    spawn(start, (void *)(intptr_t)s);
    return INIT_SUCCESS;
}

int deinitVpnmgr(void)
{
    pthread_mutex_lock(&lock);
    if (!initialized) {
        pthread_mutex_unlock(&lock);
        return DEINIT_NOT_INIT_YET;
    }
    initialized = 0;
    session++;
    connected = -1;
    if (service >= 0) shutdown(service, SHUT_RDWR);
    service = -1;
    pthread_mutex_unlock(&lock);
    return DEINIT_SUCCESS;
}

/* The stand-in never activates on its own, whatever the option. */
void setAutoActivateOption(int option)
{
}

void setupUserAccount(const char *email, const char *password)
{
    char line[256];
    snprintf(line, sizeof line, "UserAccount: %s", email ? email : "");
    log_line(session, line);
}

void vpnActivate(void)
{
    int s, ready, idle;
    pthread_mutex_lock(&lock);
    s = session;
    ready = initialized && service >= 0;
    idle = connected < 0;
    pthread_mutex_unlock(&lock);
    if (!ready) error(s, SERVICE_DISCONNECTED, "vpnctrl is not connected");
    else if (idle) spawn(activation, (void *)(intptr_t)s);
}

void vpnDeactivate(void)
{
    int s, active;
    pthread_mutex_lock(&lock);
    s = session;
    active = connected >= 0;
    pthread_mutex_unlock(&lock);
    if (active) spawn(deactivation, (void *)(intptr_t)s);
}

void getClustersList(text_callback answer)
{
    char xml[2048] = "<clusters>";
    for (int i = 0; i < LOCATIONS; i++)
        snprintf(xml + strlen(xml), sizeof xml - strlen(xml), "<cluster><name>%s</name><country>%s</country></cluster>",
                 locations[i].name, locations[i].country);
    strcat(xml, "</clusters>");
    if (answer) answer(xml);
}

void setCurrentCluster(const char *name)
{
    for (int i = 0; name && i < LOCATIONS; i++)
        if (strcmp(locations[i].name, name) == 0) {
            pthread_mutex_lock(&lock);
            current = i;
            pthread_mutex_unlock(&lock);
        }
}

void getCurrentCluster(text_callback answer)
{
    if (answer) answer(locations[current].name);
}

static void *user_info(void *arg)
{
    char xml[512];
    usleep(100000);
    pthread_mutex_lock(&lock);
    const location *l = connected >= 0 ? &locations[connected] : NULL;
    snprintf(xml, sizeof xml, "<userinfo><ip>%s</ip><description>%s</description><country>%s</country></userinfo>",
             l ? l->address : own_address, l ? l->name : "", l ? l->country : "");
    pthread_mutex_unlock(&lock);
    ((text_callback)arg)(xml);
    return NULL;
}

void getUserInfo(text_callback answer)
{
    if (answer) spawn(user_info, answer);
}
