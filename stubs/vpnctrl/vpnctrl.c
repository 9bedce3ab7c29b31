/* Stand-in for vpnctrl.exe, the control process of the VPN library, which VpnClass.RunVpnControl
   starts by name (built into bin/vpnctrl.exe). It listens on 127.0.0.1:10014, where VpnClass
   probes it and the library (stubs/native/vpnmgr.c) keeps its service connection, prints what
   happens on its standard output, and ends on "quit" or when its standard input ends. */
#include <pthread.h>
#include <stdio.h>
#include <string.h>
#include <unistd.h>
#include <arpa/inet.h>
#include <netinet/in.h>
#include <sys/socket.h>

static int listener;

static void say(const char *what, int port)
{
    printf("vpnctrl: %s 127.0.0.1:%d\n", what, port);
    fflush(stdout);
}

/* Keeps a connection until the client closes it; a probe closes at once. */
static void *hold(void *arg)
{
    int client = (int)(long)arg;
    struct sockaddr_in from;
    socklen_t length = sizeof from;
    char buffer[256];
    getpeername(client, (struct sockaddr *)&from, &length);
    say("connection from", ntohs(from.sin_port));
    while (recv(client, buffer, sizeof buffer, 0) > 0) {
    }
    close(client);
    say("closed", ntohs(from.sin_port));
    return NULL;
}

static void *serve(void *arg)
{
    for (;;) {
        pthread_t thread;
        int client = accept(listener, NULL, NULL);
        if (client < 0) return NULL;
        if (pthread_create(&thread, NULL, hold, (void *)(long)client) == 0) pthread_detach(thread);
    }
}

int main(void)
{
    struct sockaddr_in address = { .sin_family = AF_INET, .sin_port = htons(10014) };
    pthread_t thread;
    char line[256];
    int one = 1;

    address.sin_addr.s_addr = htonl(INADDR_LOOPBACK);
    listener = socket(AF_INET, SOCK_STREAM, 0);
    setsockopt(listener, SOL_SOCKET, SO_REUSEADDR, &one, sizeof one);
    if (bind(listener, (struct sockaddr *)&address, sizeof address) != 0 || listen(listener, 8) != 0) {
        perror("vpnctrl");
        return 1;
    }
    say("listening on", 10014);
    pthread_create(&thread, NULL, serve, NULL);
    while (fgets(line, sizeof line, stdin) && strncmp(line, "quit", 4) != 0) {
    }
    printf("vpnctrl: stopped\n");
    return 0;
}
