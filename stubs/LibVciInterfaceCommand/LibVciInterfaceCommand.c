/*
 * STAND-IN for the maker's native LibVciInterfaceCommand.dll and for the Multihub behind it, neither of which
 * can be had here. The real library sends each command over HTTP to the hub at ipAddress and writes its JSON
 * reply into the caller's buffer. This one plays a hub on this machine instead:
 *   - it answers only a loopback address (127.x.x.x, localhost, ::1); any other address gives HttpException,
 *     as an unreachable hub does. Each loopback address is a hub of its own;
 *   - it keeps each hub's state while it is loaded: its identity and firmware list, the ECU link (a reset
 *     needs force while the link runs), the warranty status and its code, the uploaded update file, the
 *     update's progress through its steps on successive status calls, and a reboot after which the hub
 *     answers again;
 *   - enabling the warranty needs the maker's paid service: it is always refused (result 0).
 * Only the entry points that the managers call are here, with the wrapper's signatures: UTF-16 strings, an
 * output buffer with its capacity in characters, an int result (HttpResultEnum). Build:
 *   gcc -shared -fPIC -o libLibVciInterfaceCommand.so LibVciInterfaceCommand.c
 */
#include <arpa/inet.h>
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <sys/stat.h>

enum { NO_ERROR = 0, HTTP_EXCEPTION = 1, BAD_STRING_INPUT_SIZE = 4 };
/* FwUpdateStatus of the firmware updater */
enum { UPDATE_IDLE = 1, UPDATE_SUCCESS = 2, UPDATE_RUNNING = 4 };

#define MAX_HUBS 16
#define TEXT_SIZE 1024
#define UPDATE_STEPS 3
#define PERCENT_PER_STATUS 50
#define CALLS_DOWN_AFTER_REBOOT 2

typedef struct {
    char address[64];
    int link_running;
    int warranty_on;
    char update_file[TEXT_SIZE];
    int update_status, update_step, update_percentage;
    int calls_down; /* requests still unanswered while the hub reboots */
} Hub;

static Hub hubs[MAX_HUBS];
static int hub_count;

/* UTF-16 from the wrapper to UTF-8; 0 when it does not fit. */
static int to_utf8(const uint16_t *in, char *out, size_t size)
{
    size_t n = 0;
    for (; in && *in; in++) {
        uint32_t c = *in;
        if (c >= 0xD800 && c < 0xDC00 && in[1] >= 0xDC00 && in[1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (*++in - 0xDC00);
        char bytes[4];
        int len = c < 0x80 ? 1 : c < 0x800 ? 2 : c < 0x10000 ? 3 : 4;
        if (len == 1) bytes[0] = (char)c;
        else {
            for (int i = len - 1; i > 0; i--, c >>= 6) bytes[i] = (char)(0x80 | (c & 0x3F));
            bytes[0] = (char)((0xF0 << (4 - len)) | c);
        }
        if (n + len >= size) return 0;
        memcpy(out + n, bytes, len);
        n += len;
    }
    out[n] = 0;
    return 1;
}

/* The reply as UTF-16 into the caller's buffer; the replies are ASCII. */
static int reply(uint16_t *output, uint32_t capacity, int result, const char *text)
{
    size_t len = strlen(text);
    if (output == NULL || len + 1 > capacity) return BAD_STRING_INPUT_SIZE;
    for (size_t i = 0; i <= len; i++) output[i] = (unsigned char)text[i];
    return result;
}

static int is_loopback(const char *address)
{
    struct in_addr v4;
    struct in6_addr v6;
    if (strcmp(address, "localhost") == 0) return 1;
    if (inet_pton(AF_INET, address, &v4) == 1) return (ntohl(v4.s_addr) >> 24) == 127;
    return inet_pton(AF_INET6, address, &v6) == 1 && IN6_IS_ADDR_LOOPBACK(&v6);
}

/* The hub at the address, or NULL after writing why it does not answer. */
static Hub *connect_hub(const uint16_t *ip_address, uint16_t *output, uint32_t capacity, int *result)
{
    char address[64], text[128];
    if (!to_utf8(ip_address, address, sizeof address)) { *result = BAD_STRING_INPUT_SIZE; return NULL; }
    snprintf(text, sizeof text, "{\"description\":\"No answer from %s\"}", address);
    *result = reply(output, capacity, HTTP_EXCEPTION, text);
    if (!is_loopback(address)) return NULL;

    Hub *hub = NULL;
    for (int i = 0; i < hub_count && hub == NULL; i++)
        if (strcmp(hubs[i].address, address) == 0) hub = &hubs[i];
    if (hub == NULL) {
        if (hub_count == MAX_HUBS) return NULL;
        hub = &hubs[hub_count++];
        memset(hub, 0, sizeof *hub);
        strcpy(hub->address, address);
        hub->link_running = 1;
        hub->warranty_on = 1;
        hub->update_status = UPDATE_IDLE;
    }
    if (hub->calls_down > 0) { hub->calls_down--; return NULL; }
    return hub;
}

static int command(uint16_t *output, uint32_t capacity, const char *cmd, int result, const char *description, const char *fields)
{
    char text[TEXT_SIZE];
    snprintf(text, sizeof text, "{\"cmd\":\"%s\",\"description\":\"%s\",\"result\":%d%s}", cmd, description, result, fields);
    return reply(output, capacity, NO_ERROR, text);
}

int InterfaceInfo(const uint16_t *ip_address, const uint16_t *client_id, uint16_t *output, uint32_t capacity)
{
    int result;
    char fields[TEXT_SIZE];
    Hub *hub = connect_hub(ip_address, output, capacity, &result);
    if (hub == NULL) return result;
    unsigned serial = 90 + (unsigned)(hub - hubs);
    snprintf(fields, sizeof fields,
             ",\"bcnt\":\"12\",\"cable\":\"usb\",\"dcnt\":\"3\",\"device_serial\":\"DN1AT%06u\",\"doip_ether\":\"off\","
             "\"doip_run\":\"idle\",\"eth_mac\":\"02:00:00:00:00:%02x\",\"events\":\"0\",\"fw\":["
             "{\"CRC\":\"0x89bd535f\",\"address\":\"0x8000000\",\"type\":\"5\",\"version\":\"1.0.6.0\"},"
             "{\"CRC\":\"0xafa9dd58\",\"address\":\"0x8060000\",\"type\":\"1\",\"version\":\"1.0.22.0\"}],"
             "\"fw_version\":\"1.0.0.10\",\"hw_rev\":\"B\",\"hw_version\":\"0.201.96\",\"m4_ready\":\"1\",\"m4_run\":\"%s\","
             "\"radio_mac\":\"02:00:00:00:01:%02x\",\"serial\":\"DN1AT%06u\",\"ssid\":\"VCINODE_1_DN1AT%06u\",\"sw_version\":\"1.0.25\","
             "\"tipo_strumento\":\"multihub\",\"tipologia_strumento\":\"vci\",\"usb_mac\":\"02:00:00:00:02:%02x\",\"warranty\":\"%s\"",
             serial, serial, hub->link_running ? "FT_MAINAPP_DS_DIAGNOSIS" : "idle", serial, serial, serial, serial,
             hub->warranty_on ? "on" : "off");
    return command(output, capacity, "interface_info", 1, "Interface information", fields);
}

int InterfaceStatus(const uint16_t *ip_address, const uint16_t *client_id, uint16_t *output, uint32_t capacity)
{
    int result;
    Hub *hub = connect_hub(ip_address, output, capacity, &result);
    if (hub == NULL) return result;
    return command(output, capacity, "interface_status", 1, "Interface running", "");
}

/* After a reboot the hub misses a few requests, then answers with its ECU link running and no update. */
int InterfaceReboot(const uint16_t *ip_address, const uint16_t *client_id, int force, uint16_t *output, uint32_t capacity)
{
    int result;
    Hub *hub = connect_hub(ip_address, output, capacity, &result);
    if (hub == NULL) return result;
    hub->calls_down = CALLS_DOWN_AFTER_REBOOT;
    hub->link_running = 1;
    hub->update_status = UPDATE_IDLE;
    hub->update_file[0] = 0;
    return command(output, capacity, "interface_reboot", 1, "Rebooting", "");
}

/* Result 2 asks for a forced reset while the ECU link runs; a done reset stops the link. */
int M4InterfaceReset(const uint16_t *ip_address, const uint16_t *client_id, int force, uint16_t *output, uint32_t capacity)
{
    int result;
    Hub *hub = connect_hub(ip_address, output, capacity, &result);
    if (hub == NULL) return result;
    if (hub->link_running && !force)
        return command(output, capacity, "m4_reset", 2, "ECU link running: force required", "");
    hub->link_running = 0;
    return command(output, capacity, "m4_reset", 1, "Reset done", "");
}

static int warranty(uint16_t *output, uint32_t capacity, const Hub *hub, const char *cmd, int result, const char *description)
{
    char fields[128];
    unsigned code = 0x4F2A9C + 7919u * (unsigned)(hub - hubs);
    snprintf(fields, sizeof fields, ",\"status\":%d,\"code\":\"%06X\"", hub->warranty_on, code);
    return command(output, capacity, cmd, result, description, fields);
}

int WarrantyStatus(const uint16_t *ip_address, const uint16_t *client_id, uint16_t *output, uint32_t capacity)
{
    int result;
    Hub *hub = connect_hub(ip_address, output, capacity, &result);
    if (hub == NULL) return result;
    return warranty(output, capacity, hub, "warranty_status", 1, hub->warranty_on ? "Warranty on" : "Warranty off");
}

int WarrantyEnable(const uint16_t *ip_address, const uint16_t *client_id, const uint16_t *code, uint16_t *output, uint32_t capacity)
{
    int result;
    Hub *hub = connect_hub(ip_address, output, capacity, &result);
    if (hub == NULL) return result;
    return warranty(output, capacity, hub, "warranty_enable", 0, "The warranty service refused the request");
}

int WarrantyDisable(const uint16_t *ip_address, const uint16_t *client_id, uint16_t *output, uint32_t capacity)
{
    int result;
    Hub *hub = connect_hub(ip_address, output, capacity, &result);
    if (hub == NULL) return result;
    hub->warranty_on = 0;
    return warranty(output, capacity, hub, "warranty_disable", 1, "Warranty off");
}

int UpdateUpload(const uint16_t *ip_address, const uint16_t *client_id, const uint16_t *file_path, uint16_t *output, uint32_t capacity)
{
    int result;
    struct stat file;
    char path[TEXT_SIZE];
    Hub *hub = connect_hub(ip_address, output, capacity, &result);
    if (hub == NULL) return result;
    if (!to_utf8(file_path, path, sizeof path) || stat(path, &file) != 0 || !S_ISREG(file.st_mode))
        return command(output, capacity, "update_upload", 0, "File not found", "");
    strcpy(hub->update_file, path);
    return command(output, capacity, "update_upload", 1, "File uploaded", "");
}

int UpdateStart(const uint16_t *ip_address, const uint16_t *client_id, uint16_t *output, uint32_t capacity)
{
    int result;
    Hub *hub = connect_hub(ip_address, output, capacity, &result);
    if (hub == NULL) return result;
    if (hub->update_file[0] == 0)
        return command(output, capacity, "update_start", 0, "No file uploaded", "");
    hub->update_status = UPDATE_RUNNING;
    hub->update_step = 1;
    hub->update_percentage = 0;
    return command(output, capacity, "update_start", 1, "Update started", "");
}

/* Each status call moves the running update on, step by step, until it succeeds. */
int UpdateStatus(const uint16_t *ip_address, const uint16_t *client_id, uint16_t *output, uint32_t capacity)
{
    int result;
    char fields[128];
    Hub *hub = connect_hub(ip_address, output, capacity, &result);
    if (hub == NULL) return result;
    if (hub->update_status == UPDATE_RUNNING) {
        hub->update_percentage += PERCENT_PER_STATUS;
        if (hub->update_percentage > 100) {
            hub->update_percentage = PERCENT_PER_STATUS;
            hub->update_step++;
        }
        if (hub->update_step == UPDATE_STEPS && hub->update_percentage == 100)
            hub->update_status = UPDATE_SUCCESS;
    }
    snprintf(fields, sizeof fields, ",\"status\":%d,\"step\":%d,\"total_steps\":%d,\"current_step_percentage\":%d",
             hub->update_status, hub->update_step, UPDATE_STEPS, hub->update_percentage);
    return command(output, capacity, "update_status", 1, "Update status", fields);
}
