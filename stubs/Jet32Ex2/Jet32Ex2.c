/*
 * Stand-in for Jet32Ex2.dll, the controller maker's driver, which can't be had here.
 * Built into libJet32Ex2.so, which Mono loads for DllImport("Jet32Ex2.dll"); on Windows the real driver is used.
 *
 * It holds only the entry points that CatchError and Jet32DotNet's own helpers call, and talks to no device:
 * a simulated controller is a plain text file in the folder named by the environment variable
 * JET32EX2_CONTROLLERS, named after its address (the IP address for Ethernet, the COM port number for
 * serial, the node id for CAN). Its lines are "type <JET32CONTROLLERTYPEDotNet id>", "<register> <value>"
 * and "persistent|nonpersistent|ethercat <values...>" (the three error histories); '#' starts a comment.
 * An optional "baudrate <bits/s>" line makes it answer only a connection at that baud rate.
 * Its files live in the folder "<address>.files" beside it. A controller once loaded keeps its state for
 * the life of the process. A call returns 1 on success and 0 on failure, leaving its code for Jet32GetLastError.
 */
#include <dirent.h>
#include <ifaddrs.h>
#include <netinet/in.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <sys/stat.h>
#include <time.h>
#include <arpa/inet.h>

typedef uint16_t WCHAR16; /* the driver's strings are UTF-16; wchar_t is 4 bytes here */

#define JET32ERR_NO_CONTROLLER    0x20001001u
#define JET32ERR_INVALID_HANDLE   0x20001002u
#define JET32ERR_INVALID_PARAM    0x20001003u
#define JET32ERR_FILE_NOT_FOUND   0x20001004u
#define JET32ERR_BUFFER_TOO_SHORT 0x2000102Bu

#define REG_HISTORY_STATUS 380000
#define REG_HISTORY_SELECT 380001
#define REG_HISTORY_NEW    380002
#define REG_HISTORY_COUNT  380004
#define REG_HISTORY_PAGE   380029
#define HISTORY_PAGE_SIZE  64

/* Structures laid out as Jet32DotNet.cs declares them */
typedef struct
{
    uint32_t dwSize;
    uint32_t dwBaudrate;
    uint32_t dwTimeout;
    int32_t bForceOldProtocol;
} CONNECTPARAM;

typedef struct
{
    uint32_t dwStructSize;
    int32_t jet32Interface;
    int32_t nControllerType;
    CONNECTPARAM connectParam;
    uint32_t ulIPAddress;
    uint16_t wSendPortNo;
    uint16_t wRecvPortNo;
    int32_t nInterfaceNo;
    uint16_t wPortAddress;
    uint16_t wTCPSendPortNo;
    int32_t bUseTcpIp;
    const WCHAR16 *lpszURI;
    const WCHAR16 *lpszUsername;
    const WCHAR16 *lpszPassword;
    int32_t nCanHw;
    uint8_t byCanNodeId;
    uint32_t dwCanIOPort;
    uint16_t wCanInterrupt;
    int32_t nCanDeviceIdx;
    int32_t nCanInterfaceIdx;
} INTERFACEPARAMW;

typedef struct
{
    uint32_t dwSize;
    int32_t bSizeError;
    int32_t idController;
    uint16_t wControllerVersion;
    uint32_t dwBaudrate;
    uint16_t wTimeout;
    int32_t bOldProtocolForced;
    uint16_t wBranchVersion;
    int32_t nCanHardware;
    uint8_t byCanNodeID;
    int32_t nProtocolType;
    int32_t nProtocolVersion;
    uint16_t wControllerOption;
    int32_t nJetVMVersion;
    uint8_t byFeatureByte;
} CONNECTINFO;

typedef struct
{
    uint32_t dwStructSize;
    int32_t nNoOfFiles;
    void *lpFileNameArray;
} FILELISTTOTRANSERW;

typedef struct
{
    uint32_t dwStructSize;
    WCHAR16 szFilePath[260];
    WCHAR16 szRemFilePath[260];
} FILETOTRANSERW;

typedef struct
{
    uint32_t dwYear;
    uint32_t dwMonth;
    uint32_t dwDay;
    uint32_t dwHour;
    uint32_t dwMinute;
    uint32_t dwSecond;
    uint32_t dwMilliseconds;
} JET32DATETIME;

typedef struct
{
    uint32_t dwStructSize;
    WCHAR16 szProtocolID[5];
    uint16_t wProtocolVersion;
    uint16_t wMessageType;
    uint16_t wIndex;
    uint8_t byMacAddress[6];
    uint32_t ulIPAddress;
    uint32_t ulIPGateway;
    uint32_t ulSubnetMask;
    uint16_t wNodeIdentification;
    uint16_t wNodeIdentificationType;
    uint32_t ulVersionNumber;
    WCHAR16 szNodeName[31];
    uint16_t wGlobalNetworkNumber;
} JET32IPSCANINFO;

enum { eJet32Serial = 0x00, eJet32JetIP = 0x03, eJet32JetCAN = 0x07 };

typedef struct
{
    uint32_t number;
    int32_t value;
} REGISTER;

typedef struct
{
    char path[1024];
    int type;
    REGISTER *regs;
    int nRegs;
    int32_t *history[3]; /* persistent, non-persistent, EtherCAT */
    int nHistory[3];
    uint16_t timeout;
    uint32_t baudrate;
} CONTROLLER;

static const struct { int type; const char *name; } controllerNames[] =
{
    { 0x1A, "JC-360" }, { 0x1B, "JC-940MC" }, { 0x1C, "JC-360MC" }, { 0x30, "JC-440" }, { 0x31, "JC-440MC" },
    { 0x34, "JC-945MC" }, { 0x35, "JC-365" }, { 0x36, "JC-365MC" }, { 0x39, "JC-975MC" },
};
#define NO_OF_NAMES ((int)(sizeof(controllerNames) / sizeof(controllerNames[0])))

static CONTROLLER controllers[256];
static int noOfControllers;
static uint32_t lastError;

static int fail(uint32_t error)
{
    lastError = error;
    return 0;
}

static void toUtf8(const WCHAR16 *src, char *dst, size_t size)
{
    size_t n = 0;
    for (; src && *src && n + 4 < size; src++)
    {
        unsigned c = *src;
        if (c < 0x80)
        {
            dst[n++] = (char)c;
        }
        else if (c < 0x800)
        {
            dst[n++] = (char)(0xC0 | (c >> 6));
            dst[n++] = (char)(0x80 | (c & 0x3F));
        }
        else
        {
            dst[n++] = (char)(0xE0 | (c >> 12));
            dst[n++] = (char)(0x80 | ((c >> 6) & 0x3F));
            dst[n++] = (char)(0x80 | (c & 0x3F));
        }
    }
    dst[n] = 0;
}

static void toUtf16(const char *src, WCHAR16 *dst, int size)
{
    int n = 0;
    for (; *src && n + 1 < size; src++)
    {
        dst[n++] = (unsigned char)*src;
    }
    dst[n] = 0;
}

static const char *controllerName(int type)
{
    for (int i = 0; i < NO_OF_NAMES; i++)
    {
        if (controllerNames[i].type == type)
        {
            return controllerNames[i].name;
        }
    }
    return NULL;
}

static int parseIPAddress(const char *text, uint32_t *address)
{
    unsigned a, b, c, d;
    char rest;
    if (sscanf(text, "%u.%u.%u.%u%c", &a, &b, &c, &d, &rest) != 4 || a > 255 || b > 255 || c > 255 || d > 255)
    {
        return 0;
    }
    *address = (a << 24) | (b << 16) | (c << 8) | d;
    return 1;
}

static REGISTER *findRegister(CONTROLLER *ctrl, uint32_t number)
{
    for (int i = 0; i < ctrl->nRegs; i++)
    {
        if (ctrl->regs[i].number == number)
        {
            return &ctrl->regs[i];
        }
    }
    return NULL;
}

static int32_t getRegister(CONTROLLER *ctrl, uint32_t number)
{
    REGISTER *reg = findRegister(ctrl, number);
    return reg ? reg->value : 0;
}

static void storeRegister(CONTROLLER *ctrl, uint32_t number, int32_t value)
{
    REGISTER *reg = findRegister(ctrl, number);
    if (!reg)
    {
        ctrl->regs = realloc(ctrl->regs, (ctrl->nRegs + 1) * sizeof(REGISTER));
        reg = &ctrl->regs[ctrl->nRegs++];
        reg->number = number;
    }
    reg->value = value;
}

static int selectedHistory(CONTROLLER *ctrl)
{
    switch (getRegister(ctrl, REG_HISTORY_SELECT))
    {
        case 10: return 0;
        case 11: return 1;
        case 40: return 2;
        default: return -1;
    }
}

/* A register write, with the controller's error history protocol on 380001 and 380029 */
static void setRegister(CONTROLLER *ctrl, uint32_t number, int32_t value)
{
    storeRegister(ctrl, number, value);
    if (number == REG_HISTORY_SELECT && value == 1)
    {
        for (int h = 0; h < 3; h++)
        {
            ctrl->nHistory[h] = 0;
        }
        storeRegister(ctrl, REG_HISTORY_STATUS, 1);
    }
    else if (number == REG_HISTORY_SELECT && selectedHistory(ctrl) >= 0)
    {
        storeRegister(ctrl, REG_HISTORY_NEW, ctrl->nHistory[selectedHistory(ctrl)]);
        storeRegister(ctrl, REG_HISTORY_COUNT, ctrl->nHistory[selectedHistory(ctrl)]);
    }
    else if (number == REG_HISTORY_PAGE)
    {
        int h = selectedHistory(ctrl);
        for (int i = 0; i < HISTORY_PAGE_SIZE; i++)
        {
            int index = value * HISTORY_PAGE_SIZE + i;
            int32_t entry = (h >= 0 && index >= 0 && index < ctrl->nHistory[h]) ? ctrl->history[h][index] : 0;
            storeRegister(ctrl, REG_HISTORY_PAGE + 1 + i, entry);
        }
    }
}

static CONTROLLER *loadController(const char *address)
{
    const char *folder = getenv("JET32EX2_CONTROLLERS");
    char path[1024];
    snprintf(path, sizeof(path), "%s/%s", folder ? folder : "", address);
    for (int i = 0; i < noOfControllers; i++)
    {
        if (strcmp(controllers[i].path, path) == 0)
        {
            return &controllers[i];
        }
    }
    FILE *file = folder ? fopen(path, "r") : NULL;
    if (!file || noOfControllers == 256)
    {
        if (file)
        {
            fclose(file);
        }
        fail(JET32ERR_NO_CONTROLLER);
        return NULL;
    }
    CONTROLLER *ctrl = &controllers[noOfControllers++];
    memset(ctrl, 0, sizeof(*ctrl));
    strcpy(ctrl->path, path);
    char line[65536];
    while (fgets(line, sizeof(line), file))
    {
        char *token = strtok(line, " \t\r\n");
        if (!token || token[0] == '#')
        {
            continue;
        }
        int h = strcmp(token, "persistent") == 0 ? 0 : strcmp(token, "nonpersistent") == 0 ? 1 : strcmp(token, "ethercat") == 0 ? 2 : -1;
        char *value = strtok(NULL, " \t\r\n");
        if (strcmp(token, "type") == 0 && value)
        {
            ctrl->type = (int)strtol(value, NULL, 0);
        }
        else if (strcmp(token, "baudrate") == 0 && value)
        {
            ctrl->baudrate = (uint32_t)strtoul(value, NULL, 0);
        }
        else if (h >= 0)
        {
            for (; value && value[0] != '#'; value = strtok(NULL, " \t\r\n"))
            {
                ctrl->history[h] = realloc(ctrl->history[h], (ctrl->nHistory[h] + 1) * sizeof(int32_t));
                ctrl->history[h][ctrl->nHistory[h]++] = (int32_t)strtoll(value, NULL, 0);
            }
        }
        else if (value)
        {
            storeRegister(ctrl, (uint32_t)strtoul(token, NULL, 0), (int32_t)strtoll(value, NULL, 0));
        }
    }
    fclose(file);
    return ctrl;
}

static CONTROLLER *controllerOf(int hInterface)
{
    if (hInterface < 1 || hInterface > noOfControllers)
    {
        fail(JET32ERR_INVALID_HANDLE);
        return NULL;
    }
    return &controllers[hInterface - 1];
}

static void filePath(CONTROLLER *ctrl, const WCHAR16 *name, char *path, size_t size)
{
    char utf8[1024];
    toUtf8(name, utf8, sizeof(utf8));
    snprintf(path, size, "%s.files/%s", ctrl->path, utf8);
}

static int copyFile(const char *from, const char *to)
{
    FILE *in = fopen(from, "rb");
    FILE *out = in ? fopen(to, "wb") : NULL;
    char buffer[8192];
    size_t n;
    while (out && (n = fread(buffer, 1, sizeof(buffer), in)) > 0)
    {
        fwrite(buffer, 1, n, out);
    }
    if (in)
    {
        fclose(in);
    }
    if (out)
    {
        fclose(out);
    }
    return out ? 1 : fail(JET32ERR_FILE_NOT_FOUND);
}

/* Copies each file of the list: PC to controller (download) or controller to PC (upload) */
static int transferFileList(int hInterface, FILELISTTOTRANSERW *list, int upload)
{
    CONTROLLER *ctrl = controllerOf(hInterface);
    if (!ctrl)
    {
        return 0;
    }
    char folder[1100];
    snprintf(folder, sizeof(folder), "%s.files", ctrl->path);
    mkdir(folder, 0777);
    for (int i = 0; i < list->nNoOfFiles; i++)
    {
        FILETOTRANSERW *entry = &((FILETOTRANSERW *)list->lpFileNameArray)[i];
        char pcPath[1024], controllerPath[2200];
        toUtf8(entry->szFilePath, pcPath, sizeof(pcPath));
        const char *base = strrchr(pcPath, '/') ? strrchr(pcPath, '/') + 1 : pcPath;
        char remote[1024];
        toUtf8(entry->szRemFilePath, remote, sizeof(remote));
        snprintf(controllerPath, sizeof(controllerPath), "%s/%s", folder, remote[0] ? remote : base);
        if (!(upload ? copyFile(controllerPath, pcPath) : copyFile(pcPath, controllerPath)))
        {
            return 0;
        }
    }
    return 1;
}

int Jet32ConnectExW(INTERFACEPARAMW *lpInterfaceParam, int *lphInterface, CONNECTINFO *lpResult)
{
    char address[64];
    uint32_t ip = lpInterfaceParam->ulIPAddress;
    switch (lpInterfaceParam->jet32Interface)
    {
        case eJet32JetIP:
            snprintf(address, sizeof(address), "%u.%u.%u.%u", ip >> 24, (ip >> 16) & 0xFF, (ip >> 8) & 0xFF, ip & 0xFF);
            break;
        case eJet32Serial:
            snprintf(address, sizeof(address), "%d", lpInterfaceParam->nInterfaceNo);
            break;
        case eJet32JetCAN:
            snprintf(address, sizeof(address), "%d", lpInterfaceParam->byCanNodeId);
            break;
        default:
            return fail(JET32ERR_INVALID_PARAM);
    }
    CONTROLLER *ctrl = loadController(address);
    if (!ctrl)
    {
        return 0;
    }
    if (ctrl->baudrate && ctrl->baudrate != lpInterfaceParam->connectParam.dwBaudrate)
    {
        return fail(JET32ERR_NO_CONTROLLER);
    }
    *lphInterface = (int)(ctrl - controllers) + 1;
    lpResult->idController = ctrl->type;
    return 1;
}

int Jet32Disconnect(int hInterface)
{
    return controllerOf(hInterface) ? 1 : 0;
}

int Jet32ChangeTimeout(int hInterface, uint16_t wNewTimeout, uint16_t *lpwOldTimeout)
{
    CONTROLLER *ctrl = controllerOf(hInterface);
    if (!ctrl)
    {
        return 0;
    }
    *lpwOldTimeout = ctrl->timeout;
    ctrl->timeout = wNewTimeout;
    return 1;
}

int Jet32GetNoOfControllersLoaded(void)
{
    return NO_OF_NAMES;
}

int Jet32GetControllerNameW(int nControllerType, WCHAR16 *lpszControllerName)
{
    const char *name = controllerName(nControllerType);
    if (!name)
    {
        return fail(JET32ERR_INVALID_PARAM);
    }
    toUtf16(name, lpszControllerName, 16);
    return 1;
}

int Jet32GetRegisterEx(int hInterface, uint32_t dwRegisterNumber, int bIndirect, int lOffset, int32_t *lplRegisterValue)
{
    CONTROLLER *ctrl = controllerOf(hInterface);
    if (!ctrl)
    {
        return 0;
    }
    *lplRegisterValue = getRegister(ctrl, dwRegisterNumber + lOffset);
    return 1;
}

int Jet32GetRegister(int hInterface, uint32_t dwRegisterNumber, int32_t *lplRegisterValue)
{
    return Jet32GetRegisterEx(hInterface, dwRegisterNumber, 0, 0, lplRegisterValue);
}

int Jet32SetRegisterEx(int hInterface, uint32_t dwRegisterNumber, int bIndirect, int lOffset, int32_t lRegisterValue)
{
    CONTROLLER *ctrl = controllerOf(hInterface);
    if (!ctrl)
    {
        return 0;
    }
    setRegister(ctrl, dwRegisterNumber + lOffset, lRegisterValue);
    return 1;
}

int Jet32GetRegisterBlockEx(int hInterface, int nNumber, int idBlockMode, uint32_t dwRegisterNumber, int bIndirect, int lOffset, int32_t *lplRegisterValues)
{
    CONTROLLER *ctrl = controllerOf(hInterface);
    if (!ctrl)
    {
        return 0;
    }
    for (int i = 0; i < nNumber; i++)
    {
        lplRegisterValues[i] = getRegister(ctrl, dwRegisterNumber + lOffset + i);
    }
    return 1;
}

uint32_t Jet32GetLastError(void)
{
    return lastError;
}

int Jet32GetErrorDescriptionExW(uint32_t dwErrorCode, WCHAR16 *lpszBuffer, int nMaxLen, uint32_t dwFlags)
{
    const char *text;
    switch (dwErrorCode)
    {
        case JET32ERR_NO_CONTROLLER: text = "No controller at this address"; break;
        case JET32ERR_INVALID_HANDLE: text = "Invalid interface handle"; break;
        case JET32ERR_INVALID_PARAM: text = "Invalid parameter"; break;
        case JET32ERR_FILE_NOT_FOUND: text = "File not found"; break;
        case JET32ERR_BUFFER_TOO_SHORT: text = "Buffer too short"; break;
        default: text = "Unknown error"; break;
    }
    toUtf16(text, lpszBuffer, nMaxLen);
    return 1;
}

int Jet32GetErrorDescriptionW(uint32_t dwErrorCode, WCHAR16 *lpszBuffer)
{
    return Jet32GetErrorDescriptionExW(dwErrorCode, lpszBuffer, 64, 0);
}

int Jet32ConvertIPAddressW(const WCHAR16 *lpszIPAddress, uint32_t *lpulIPAddress)
{
    char text[64];
    toUtf8(lpszIPAddress, text, sizeof(text));
    return parseIPAddress(text, lpulIPAddress) ? 1 : fail(JET32ERR_INVALID_PARAM);
}

int Jet32DownloadFTPFileListW(int hInterface, FILELISTTOTRANSERW *lpFileListToTransfer, int bProgressDialog, uint32_t dwFlags, void *lpfnCallback, void *lpParam)
{
    return transferFileList(hInterface, lpFileListToTransfer, 0);
}

int Jet32UploadFTPFileListW(int hInterface, FILELISTTOTRANSERW *lpFileListToTransfer, int bProgressDialog, uint32_t dwFlags, void *lpfnCallback, void *lpParam)
{
    return transferFileList(hInterface, lpFileListToTransfer, 1);
}

int Jet32GetFileDate2W(int hInterface, const WCHAR16 *lpszFile, JET32DATETIME *lpFileDate)
{
    CONTROLLER *ctrl = controllerOf(hInterface);
    char path[2200];
    struct stat info;
    struct tm date;
    if (!ctrl)
    {
        return 0;
    }
    filePath(ctrl, lpszFile, path, sizeof(path));
    if (stat(path, &info) != 0)
    {
        return fail(JET32ERR_FILE_NOT_FOUND);
    }
    localtime_r(&info.st_mtime, &date);
    JET32DATETIME fileDate = { date.tm_year + 1900, date.tm_mon + 1, date.tm_mday, date.tm_hour, date.tm_min, date.tm_sec, 0 };
    *lpFileDate = fileDate;
    return 1;
}

/* A date-time value is kept in the seven registers from its register number on */
int Jet32GetDateTime2(int hInterface, uint32_t dwRegisterNumber, int bIndirect, int lOffset, JET32DATETIME *lpDateTime)
{
    CONTROLLER *ctrl = controllerOf(hInterface);
    if (!ctrl)
    {
        return 0;
    }
    for (int i = 0; i < 7; i++)
    {
        ((uint32_t *)lpDateTime)[i] = (uint32_t)getRegister(ctrl, dwRegisterNumber + lOffset + i);
    }
    return 1;
}

int Jet32SetDateTime2(int hInterface, uint32_t dwRegisterNumber, int bIndirect, int lOffset, JET32DATETIME *lpDateTime)
{
    CONTROLLER *ctrl = controllerOf(hInterface);
    if (!ctrl)
    {
        return 0;
    }
    for (int i = 0; i < 7; i++)
    {
        storeRegister(ctrl, dwRegisterNumber + lOffset + i, (int32_t)((uint32_t *)lpDateTime)[i]);
    }
    return 1;
}

int Jet32GetLocalIPAddresses(uint32_t *lpdwArrIPAddresses, int nBufferLength, int *lpnNoOfIPAddresses)
{
    struct ifaddrs *list, *entry;
    int count = 0;
    if (getifaddrs(&list) != 0)
    {
        return fail(JET32ERR_INVALID_PARAM);
    }
    for (entry = list; entry; entry = entry->ifa_next)
    {
        if (entry->ifa_addr && entry->ifa_addr->sa_family == AF_INET)
        {
            if (count < nBufferLength)
            {
                lpdwArrIPAddresses[count] = ntohl(((struct sockaddr_in *)entry->ifa_addr)->sin_addr.s_addr);
            }
            count++;
        }
    }
    freeifaddrs(list);
    *lpnNoOfIPAddresses = count;
    return count <= nBufferLength ? 1 : fail(JET32ERR_BUFFER_TOO_SHORT);
}

/* Finds the simulated Ethernet controllers: the files named after an IP address */
int Jet32JetIPScanSyncW(uint32_t dwSourceIP, uint32_t dwTimeout, JET32IPSCANINFO *lpJetIP32ScanInfo, int nMaxLen, int *lpnNoOfDevices)
{
    const char *folder = getenv("JET32EX2_CONTROLLERS");
    DIR *dir = folder ? opendir(folder) : NULL;
    struct dirent *entry;
    int count = 0;
    if (!dir)
    {
        return fail(JET32ERR_NO_CONTROLLER);
    }
    while ((entry = readdir(dir)) != NULL)
    {
        uint32_t ip;
        CONTROLLER *ctrl = parseIPAddress(entry->d_name, &ip) ? loadController(entry->d_name) : NULL;
        if (ctrl && count < nMaxLen)
        {
            lpJetIP32ScanInfo[count].ulIPAddress = ip;
            toUtf16(controllerName(ctrl->type) ? controllerName(ctrl->type) : "", lpJetIP32ScanInfo[count].szNodeName, 31);
        }
        count += ctrl ? 1 : 0;
    }
    closedir(dir);
    *lpnNoOfDevices = count;
    return 1;
}
