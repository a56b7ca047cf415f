/* Stand-in Wi-Fi adapter: LD_PRELOAD it and the interface named in WIFI shows as 802.11. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <ifaddrs.h>
#include <linux/if_arp.h>
#include <linux/if_packet.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>

int getifaddrs(struct ifaddrs **list)
{
    int (*real)(struct ifaddrs **) = dlsym(RTLD_NEXT, "getifaddrs");
    int result = real(list);
    const char *wifi = getenv("WIFI");
    for (struct ifaddrs *i = result == 0 && wifi ? *list : NULL; i; i = i->ifa_next)
        if (i->ifa_addr && i->ifa_addr->sa_family == AF_PACKET && strcmp(i->ifa_name, wifi) == 0)
            ((struct sockaddr_ll *)i->ifa_addr)->sll_hatype = ARPHRD_IEEE80211;
    return result;
}
