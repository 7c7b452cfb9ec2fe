/*
 * Stand-in for the native xdsiii library, which 038 AlraLio.XdsIII P/Invokes (InstrumentConnection
 * and EventManager). The real library and its wire protocol are not available; this one has only
 * the entry points those two classes call, and speaks the framing of stubs/CapricornSimulator over
 * TCP or a serial line, whatever protocol is asked for:
 *   frame = u32 length of what follows (little-endian), one type byte, then the body
 *   'Q' request, to the instrument: u32 sequence number, command bytes. Answered by 'R'.
 *   'A' asynchronous command, to the instrument: command bytes. Not answered.
 *   'R' reply, from the instrument: u32 sequence number, u32 status, reply bytes.
 *   'U' user event, from the instrument: u32 event id, event data.
 *   'M' message received, from the instrument: message bytes.
 * A connection is a handle (never reused) that keeps its address, its message timeout and its
 * listeners across disconnects and reconnects, until DestroyConnection. One request is outstanding
 * per connection at a time; a reply whose sequence number is not the awaited one (a late reply to a
 * request that timed out) is dropped. A reader thread per open connection routes replies to the
 * waiting call and calls the listeners registered for user and message-received events with an
 * XdsEvent record whose pointers are valid during the call only. A listener's return value is not
 * used. There is no USB transport: creating a USB connection fails.
 * Strings come in as UTF-16 (CharSet.Unicode); booleans are 4-byte BOOLs.
 */
#include <errno.h>
#include <fcntl.h>
#include <netdb.h>
#include <netinet/in.h>
#include <netinet/tcp.h>
#include <poll.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <sys/time.h>
#include <termios.h>
#include <time.h>
#include <unistd.h>

#define XDSEVENT_ERROR 0
#define XDSEVENT_MESSAGE_RECEIVED 1
#define XDSEVENT_FRAMEWORK 2
#define XDSEVENT_USER 3

#define MAX_CONNECTIONS 64
#define MAX_LISTENERS 32
#define DEFAULT_MSG_TIMEOUT 5000
#define POLL_MS 100

typedef uint16_t xchar;

/* Laid out as the managed AlraLio.XdsIII.XdsEvent (sequential, natural alignment). */
typedef struct
{
    uint32_t uiVersion;
    int64_t lConnection;
    uint32_t uiType;
    uint32_t uiId;
    uint32_t uiSubClass;
    uint32_t uiTimeStampSec;
    uint32_t uiTimeStampMicroSec;
    const xchar* lpwstrDesc;
    xchar wszModuleName[64];
    uint32_t uiModuleLineNumber;
    const uint8_t* byData;
    uint32_t uiDataLength;
} XdsEvent;

typedef int32_t (*XdsListener)(XdsEvent* event, uint32_t listenerData);

typedef struct
{
    uint32_t handle;
    int32_t type;
    XdsListener listener;
    uint32_t data;
} LISTENER;

typedef struct
{
    int64_t handle;
    int refs;                       /* table entry, callers inside an entry point, reader thread */
    int serial;
    char address[256];              /* host name or serial device */
    uint32_t port;
    int32_t baud, parity, stopBits, useCts;
    uint32_t bits;
    uint32_t msgTimeout;

    pthread_mutex_t lock;           /* everything below */
    pthread_cond_t cond;
    int fd;                         /* -1 while closed; closed only by close_connection */
    int connected;                  /* cleared by the reader when the line drops */
    int stop;                       /* tells the reader to end */
    int readerRunning;
    pthread_t reader;
    uint32_t sequence, awaited;
    uint8_t* reply;
    uint32_t replyLength, replyStatus;
    int replyReady;
    LISTENER listeners[MAX_LISTENERS];
    int listenerCount;

    pthread_mutex_t requestLock;    /* one request at a time */
    pthread_mutex_t writeLock;
} CONNECTION;

static pthread_mutex_t g_lock = PTHREAD_MUTEX_INITIALIZER;
static CONNECTION* g_connections[MAX_CONNECTIONS];
static int64_t g_lastHandle = 0;
static uint32_t g_lastListener = 0;

static void release(CONNECTION* c)
{
    int refs;
    pthread_mutex_lock(&g_lock);
    refs = --c->refs;
    pthread_mutex_unlock(&g_lock);
    if (refs == 0)
    {
        pthread_mutex_destroy(&c->lock);
        pthread_cond_destroy(&c->cond);
        pthread_mutex_destroy(&c->requestLock);
        pthread_mutex_destroy(&c->writeLock);
        free(c->reply);
        free(c);
    }
}

static CONNECTION* acquire(int64_t handle)
{
    CONNECTION* c = NULL;
    int i;
    pthread_mutex_lock(&g_lock);
    for (i = 0; i < MAX_CONNECTIONS; i++)
    {
        if (g_connections[i] != NULL && g_connections[i]->handle == handle)
        {
            c = g_connections[i];
            c->refs++;
            break;
        }
    }
    pthread_mutex_unlock(&g_lock);
    return c;
}

static void to_ascii(const xchar* text, char* out, size_t size)
{
    size_t i = 0;
    if (text != NULL)
    {
        for (; text[i] != 0 && i + 1 < size; i++)
        {
            out[i] = text[i] < 128 ? (char) text[i] : '?';
        }
    }
    out[i] = 0;
}

static void put_u32(uint8_t* p, uint32_t v)
{
    p[0] = (uint8_t) v; p[1] = (uint8_t) (v >> 8); p[2] = (uint8_t) (v >> 16); p[3] = (uint8_t) (v >> 24);
}

static uint32_t get_u32(const uint8_t* p)
{
    return p[0] | (p[1] << 8) | (p[2] << 16) | ((uint32_t) p[3] << 24);
}

/* ---- transport ---- */

static int open_tcp(const char* host, uint32_t port)
{
    struct addrinfo hints, *list, *ai;
    char service[16];
    int fd = -1, one = 1;
    memset(&hints, 0, sizeof(hints));
    hints.ai_family = AF_UNSPEC;
    hints.ai_socktype = SOCK_STREAM;
    snprintf(service, sizeof(service), "%u", port);
    if (getaddrinfo(host, service, &hints, &list) != 0)
    {
        return -1;
    }
    for (ai = list; ai != NULL; ai = ai->ai_next)
    {
        fd = socket(ai->ai_family, ai->ai_socktype, ai->ai_protocol);
        if (fd < 0)
        {
            continue;
        }
        if (connect(fd, ai->ai_addr, ai->ai_addrlen) == 0)
        {
            setsockopt(fd, IPPROTO_TCP, TCP_NODELAY, &one, sizeof(one));
            break;
        }
        close(fd);
        fd = -1;
    }
    freeaddrinfo(list);
    return fd;
}

static speed_t to_speed(int32_t baud)
{
    switch (baud)
    {
    case 1200: return B1200;
    case 2400: return B2400;
    case 4800: return B4800;
    case 9600: return B9600;
    case 19200: return B19200;
    case 38400: return B38400;
    case 57600: return B57600;
    case 115200: return B115200;
    default: return B0;
    }
}

/* Parity and stop bits are numbered as System.IO.Ports.Parity and StopBits. */
static int open_serial(CONNECTION* c)
{
    struct termios tio;
    speed_t speed = to_speed(c->baud);
    int fd;
    if (speed == B0)
    {
        return -1;
    }
    fd = open(c->address, O_RDWR | O_NOCTTY);
    if (fd < 0)
    {
        return -1;
    }
    if (tcgetattr(fd, &tio) == 0)
    {
        cfmakeraw(&tio);
        cfsetispeed(&tio, speed);
        cfsetospeed(&tio, speed);
        tio.c_cflag &= ~(CSIZE | PARENB | PARODD | CSTOPB | CRTSCTS);
        tio.c_cflag |= CLOCAL | CREAD;
        tio.c_cflag |= c->bits == 5 ? CS5 : c->bits == 6 ? CS6 : c->bits == 7 ? CS7 : CS8;
        if (c->parity == 1 || c->parity == 2)
        {
            tio.c_cflag |= PARENB | (c->parity == 1 ? PARODD : 0);
        }
        if (c->stopBits == 2)
        {
            tio.c_cflag |= CSTOPB;
        }
        if (c->useCts)
        {
            tio.c_cflag |= CRTSCTS;
        }
        tcsetattr(fd, TCSANOW, &tio);
    }
    return fd;
}

/* Reads exactly size bytes; 0 when the line closes or fails or the reader is told to stop. */
static int read_fully(CONNECTION* c, int fd, uint8_t* buffer, size_t size)
{
    size_t done = 0;
    while (done < size)
    {
        struct pollfd pfd;
        int stop, n;
        pthread_mutex_lock(&c->lock);
        stop = c->stop;
        pthread_mutex_unlock(&c->lock);
        if (stop)
        {
            return 0;
        }
        pfd.fd = fd;
        pfd.events = POLLIN;
        n = poll(&pfd, 1, POLL_MS);
        if (n < 0 && errno != EINTR)
        {
            return 0;
        }
        if (n <= 0)
        {
            continue;
        }
        n = read(fd, buffer + done, size - done);
        if (n <= 0)
        {
            if (n < 0 && (errno == EINTR || errno == EAGAIN))
            {
                continue;
            }
            return 0;
        }
        done += n;
    }
    return 1;
}

static int write_frame(CONNECTION* c, uint8_t type, const uint8_t* head, uint32_t headLength, const uint8_t* body, uint32_t bodyLength)
{
    uint32_t length = 5 + headLength + bodyLength;
    uint8_t* frame = malloc(length);
    size_t done = 0;
    int fd, ok = 1;
    if (frame == NULL)
    {
        return 0;
    }
    put_u32(frame, 1 + headLength + bodyLength);
    frame[4] = type;
    if (headLength > 0)
    {
        memcpy(frame + 5, head, headLength);
    }
    if (bodyLength > 0)
    {
        memcpy(frame + 5 + headLength, body, bodyLength);
    }
    pthread_mutex_lock(&c->writeLock);
    pthread_mutex_lock(&c->lock);
    fd = c->connected ? c->fd : -1;
    pthread_mutex_unlock(&c->lock);
    ok = fd >= 0;
    while (ok && done < length)
    {
        ssize_t n = c->serial ? write(fd, frame + done, length - done) : send(fd, frame + done, length - done, MSG_NOSIGNAL);
        if (n < 0 && errno == EINTR)
        {
            continue;
        }
        ok = n > 0;
        done += ok ? (size_t) n : 0;
    }
    pthread_mutex_unlock(&c->writeLock);
    free(frame);
    return ok;
}

/* ---- events ---- */

static void raise_event(CONNECTION* c, int32_t type, uint32_t id, const uint8_t* data, uint32_t length, uint32_t line)
{
    LISTENER listeners[MAX_LISTENERS];
    int count = 0, i;
    XdsEvent event;
    struct timeval now;
    static const char module[] = "xdsiii";

    pthread_mutex_lock(&c->lock);
    for (i = 0; i < c->listenerCount; i++)
    {
        if (c->listeners[i].type == type)
        {
            listeners[count++] = c->listeners[i];
        }
    }
    pthread_mutex_unlock(&c->lock);

    memset(&event, 0, sizeof(event));
    gettimeofday(&now, NULL);
    event.uiVersion = 1;
    event.lConnection = c->handle;
    event.uiType = (uint32_t) type;
    event.uiId = id;
    event.uiTimeStampSec = (uint32_t) now.tv_sec;
    event.uiTimeStampMicroSec = (uint32_t) now.tv_usec;
    for (i = 0; module[i] != 0; i++)
    {
        event.wszModuleName[i] = (xchar) module[i];
    }
    event.uiModuleLineNumber = line;
    event.byData = data;
    event.uiDataLength = length;
    for (i = 0; i < count; i++)
    {
        XdsEvent copy = event;
        listeners[i].listener(&copy, listeners[i].data);
    }
}

static void handle_frame(CONNECTION* c, const uint8_t* frame, uint32_t length)
{
    if (frame[0] == 'R' && length >= 9)
    {
        pthread_mutex_lock(&c->lock);
        if (c->awaited != 0 && get_u32(frame + 1) == c->awaited && !c->replyReady)
        {
            free(c->reply);
            c->replyLength = length - 9;
            c->reply = malloc(c->replyLength + 1);
            if (c->reply != NULL)
            {
                memcpy(c->reply, frame + 9, c->replyLength);
                c->replyStatus = get_u32(frame + 5);
                c->replyReady = 1;
                pthread_cond_broadcast(&c->cond);
            }
        }
        pthread_mutex_unlock(&c->lock);
    }
    else if (frame[0] == 'U' && length >= 5)
    {
        raise_event(c, XDSEVENT_USER, get_u32(frame + 1), frame + 5, length - 5, __LINE__);
    }
    else if (frame[0] == 'M')
    {
        raise_event(c, XDSEVENT_MESSAGE_RECEIVED, 0, frame + 1, length - 1, __LINE__);
    }
}

/* Reader of one opened line; holds a reference to its connection. A dropped line wakes the
 * waiting request, which then fails. */
static void* read_frames(void* arg)
{
    CONNECTION* c = arg;
    int fd;
    uint8_t header[4];
    pthread_mutex_lock(&c->lock);
    fd = c->fd;
    pthread_mutex_unlock(&c->lock);
    while (read_fully(c, fd, header, 4))
    {
        uint32_t length = get_u32(header);
        uint8_t* frame;
        if (length == 0 || (frame = malloc(length)) == NULL)
        {
            break;
        }
        if (!read_fully(c, fd, frame, length))
        {
            free(frame);
            break;
        }
        handle_frame(c, frame, length);
        free(frame);
    }
    pthread_mutex_lock(&c->lock);
    if (c->fd == fd)
    {
        c->connected = 0;
    }
    pthread_cond_broadcast(&c->cond);
    pthread_mutex_unlock(&c->lock);
    release(c);
    return NULL;
}

/* ---- opening and closing ---- */

static void close_connection(CONNECTION* c)
{
    int fd, running;
    pthread_t reader;
    pthread_mutex_lock(&c->lock);
    fd = c->fd;
    running = c->readerRunning;
    reader = c->reader;
    c->fd = -1;
    c->connected = 0;
    c->stop = 1;
    c->readerRunning = 0;
    pthread_cond_broadcast(&c->cond);
    pthread_mutex_unlock(&c->lock);
    if (fd >= 0 && !c->serial)
    {
        shutdown(fd, SHUT_RDWR);
    }
    if (running)
    {
        /* A listener that closes its own connection runs on the reader thread. */
        if (pthread_equal(reader, pthread_self()))
        {
            pthread_detach(reader);
        }
        else
        {
            pthread_join(reader, NULL);
        }
    }
    if (fd >= 0)
    {
        /* Not while a frame is being written to it. */
        pthread_mutex_lock(&c->writeLock);
        close(fd);
        pthread_mutex_unlock(&c->writeLock);
    }
}

static int open_connection(CONNECTION* c)
{
    int fd;
    close_connection(c);
    fd = c->serial ? open_serial(c) : open_tcp(c->address, c->port);
    if (fd < 0)
    {
        return 0;
    }
    pthread_mutex_lock(&g_lock);
    c->refs++;
    pthread_mutex_unlock(&g_lock);
    pthread_mutex_lock(&c->lock);
    c->fd = fd;
    c->connected = 1;
    c->stop = 0;
    if (pthread_create(&c->reader, NULL, read_frames, c) != 0)
    {
        c->fd = -1;
        c->connected = 0;
        pthread_mutex_unlock(&c->lock);
        close(fd);
        release(c);
        return 0;
    }
    c->readerRunning = 1;
    pthread_mutex_unlock(&c->lock);
    return 1;
}

static CONNECTION* new_connection(int64_t* phConnection)
{
    CONNECTION* c = calloc(1, sizeof(CONNECTION));
    int i;
    *phConnection = 0;
    if (c == NULL)
    {
        return NULL;
    }
    pthread_mutex_init(&c->lock, NULL);
    pthread_cond_init(&c->cond, NULL);
    pthread_mutex_init(&c->requestLock, NULL);
    pthread_mutex_init(&c->writeLock, NULL);
    c->fd = -1;
    c->msgTimeout = DEFAULT_MSG_TIMEOUT;
    pthread_mutex_lock(&g_lock);
    for (i = 0; i < MAX_CONNECTIONS && g_connections[i] != NULL; i++)
    {
    }
    if (i == MAX_CONNECTIONS)
    {
        pthread_mutex_unlock(&g_lock);
        free(c);
        return NULL;
    }
    c->handle = ++g_lastHandle;
    c->refs = 2;                    /* the table's and the caller's */
    g_connections[i] = c;
    pthread_mutex_unlock(&g_lock);
    *phConnection = c->handle;
    return c;
}

static void set_serial(CONNECTION* c, const xchar* port, int32_t baud, int32_t parity, uint32_t bits, int32_t stopBits, int32_t useCts)
{
    c->serial = 1;
    to_ascii(port, c->address, sizeof(c->address));
    c->baud = baud;
    c->parity = parity;
    c->bits = bits;
    c->stopBits = stopBits;
    c->useCts = useCts;
}

static void set_ethernet(CONNECTION* c, const xchar* address, uint32_t port)
{
    c->serial = 0;
    to_ascii(address, c->address, sizeof(c->address));
    c->port = port;
}

/* ---- entry points ---- */

/* Creates the connection and opens it. The handle is set whenever the connection was created, also
 * when the instrument could not be reached (TRUE only when it was). */
int32_t CreateXdsEthernetConnectionEx(const xchar* address, uint32_t port, int32_t protocol, const xchar* pluginName, int64_t* phConnection)
{
    CONNECTION* c;
    int32_t ok;
    if (address == NULL || (c = new_connection(phConnection)) == NULL)
    {
        *phConnection = 0;
        return 0;
    }
    set_ethernet(c, address, port);
    ok = open_connection(c);
    release(c);
    return ok;
}

int32_t CreateXdsSerialConnection(const xchar* port, int32_t baud, int32_t parity, uint32_t bits, int32_t stopBits, int32_t useCts, int32_t protocol, int64_t* phConnection)
{
    CONNECTION* c;
    int32_t ok;
    if (port == NULL || (c = new_connection(phConnection)) == NULL)
    {
        *phConnection = 0;
        return 0;
    }
    set_serial(c, port, baud, parity, bits, stopBits, useCts);
    ok = open_connection(c);
    release(c);
    return ok;
}

int32_t CreateXdsUSBConnectionEx(uint32_t deviceId, const xchar* serialNumber, int32_t protocol, const xchar* pluginName, int64_t* phConnection)
{
    *phConnection = 0;
    return 0;
}

int32_t ReconnectEthernet(int64_t hConnection, const xchar* address, uint32_t port, int32_t protocol)
{
    CONNECTION* c;
    int32_t ok;
    if (address == NULL || (c = acquire(hConnection)) == NULL)
    {
        return 0;
    }
    close_connection(c);
    set_ethernet(c, address, port);
    ok = open_connection(c);
    release(c);
    return ok;
}

int32_t ReconnectSerial(int64_t hConnection, const xchar* port, int32_t baud, int32_t parity, uint32_t bits, int32_t stopBits, int32_t useCts, int32_t protocol)
{
    CONNECTION* c;
    int32_t ok;
    if (port == NULL || (c = acquire(hConnection)) == NULL)
    {
        return 0;
    }
    close_connection(c);
    set_serial(c, port, baud, parity, bits, stopBits, useCts);
    ok = open_connection(c);
    release(c);
    return ok;
}

/* Opens the connection again where it went last, unless it is open. */
int32_t Connect(int64_t hConnection)
{
    CONNECTION* c = acquire(hConnection);
    int32_t ok;
    if (c == NULL)
    {
        return 0;
    }
    pthread_mutex_lock(&c->lock);
    ok = c->connected;
    pthread_mutex_unlock(&c->lock);
    if (!ok)
    {
        ok = open_connection(c);
    }
    release(c);
    return ok;
}

int32_t Disconnect(int64_t hConnection)
{
    CONNECTION* c = acquire(hConnection);
    if (c == NULL)
    {
        return 0;
    }
    close_connection(c);
    release(c);
    return 1;
}

/* Closes the connection and frees its handle and listeners. */
void DestroyConnection(int64_t hConnection)
{
    CONNECTION* c = NULL;
    int i;
    pthread_mutex_lock(&g_lock);
    for (i = 0; i < MAX_CONNECTIONS; i++)
    {
        if (g_connections[i] != NULL && g_connections[i]->handle == hConnection)
        {
            c = g_connections[i];
            g_connections[i] = NULL;  /* the table's reference passes to this call */
            break;
        }
    }
    pthread_mutex_unlock(&g_lock);
    if (c != NULL)
    {
        close_connection(c);
        release(c);
    }
}

/* The wait of a send and receive whose timeout is 0. */
void SetMsgTimeout(int64_t hConnection, uint32_t msgTimeout)
{
    CONNECTION* c = acquire(hConnection);
    if (c != NULL)
    {
        c->msgTimeout = msgTimeout;
        release(c);
    }
}

/* The device id and ICP message type have no place in the frame and are not sent. */
int32_t SendAsync(int64_t hConnection, const uint8_t* buffer, uint32_t length, uint8_t deviceId, int32_t messageType)
{
    CONNECTION* c = acquire(hConnection);
    int32_t ok;
    if (c == NULL)
    {
        return 0;
    }
    ok = write_frame(c, 'A', NULL, 0, buffer, length);
    release(c);
    return ok;
}

/* Sends a request and waits up to timeout ms for its reply. FALSE when not connected, on a send
 * failure, when the line drops or when the time runs out. On TRUE, *status is the instrument's
 * status and *received the reply bytes copied into receiveBuffer (at most receiveSize). */
int32_t SendAndReceive(int64_t hConnection, const uint8_t* buffer, uint32_t length, uint8_t deviceId, int32_t messageType,
    uint8_t* receiveBuffer, uint32_t receiveSize, uint32_t timeout, uint32_t* received, uint32_t* status)
{
    CONNECTION* c = acquire(hConnection);
    uint8_t sequence[4];
    struct timespec deadline;
    int32_t ok = 0;
    uint32_t wait;
    if (c == NULL)
    {
        return 0;
    }
    pthread_mutex_lock(&c->requestLock);
    pthread_mutex_lock(&c->lock);
    c->awaited = ++c->sequence;
    if (c->awaited == 0)
    {
        c->awaited = ++c->sequence;
    }
    c->replyReady = 0;
    put_u32(sequence, c->awaited);
    wait = timeout == 0 ? c->msgTimeout : timeout;
    pthread_mutex_unlock(&c->lock);

    clock_gettime(CLOCK_REALTIME, &deadline);
    deadline.tv_sec += wait / 1000;
    deadline.tv_nsec += (long) (wait % 1000) * 1000000L;
    if (deadline.tv_nsec >= 1000000000L)
    {
        deadline.tv_sec++;
        deadline.tv_nsec -= 1000000000L;
    }
    if (write_frame(c, 'Q', sequence, 4, buffer, length))
    {
        pthread_mutex_lock(&c->lock);
        while (!c->replyReady && c->connected)
        {
            if (pthread_cond_timedwait(&c->cond, &c->lock, &deadline) == ETIMEDOUT)
            {
                break;
            }
        }
        if (c->replyReady)
        {
            uint32_t n = c->replyLength < receiveSize ? c->replyLength : receiveSize;
            memcpy(receiveBuffer, c->reply, n);
            *received = n;
            *status = c->replyStatus;
            ok = 1;
        }
        c->awaited = 0;
        c->replyReady = 0;
        pthread_mutex_unlock(&c->lock);
    }
    else
    {
        pthread_mutex_lock(&c->lock);
        c->awaited = 0;
        pthread_mutex_unlock(&c->lock);
    }
    pthread_mutex_unlock(&c->requestLock);
    release(c);
    return ok;
}

/* Adds a listener for one kind of event, first or last; its handle, or 0 when the connection does
 * not exist or has no room. */
uint32_t RegisterListener(int64_t hConnection, int32_t eventType, XdsListener listener, uint32_t listenerData, int32_t registerLast)
{
    CONNECTION* c = acquire(hConnection);
    uint32_t handle = 0;
    if (c == NULL)
    {
        return 0;
    }
    pthread_mutex_lock(&c->lock);
    if (listener != NULL && c->listenerCount < MAX_LISTENERS)
    {
        LISTENER* slot = &c->listeners[c->listenerCount];
        if (!registerLast)
        {
            memmove(&c->listeners[1], &c->listeners[0], c->listenerCount * sizeof(LISTENER));
            slot = &c->listeners[0];
        }
        pthread_mutex_lock(&g_lock);
        handle = ++g_lastListener;
        pthread_mutex_unlock(&g_lock);
        slot->handle = handle;
        slot->type = eventType;
        slot->listener = listener;
        slot->data = listenerData;
        c->listenerCount++;
    }
    pthread_mutex_unlock(&c->lock);
    release(c);
    return handle;
}

int32_t UnregisterListener(int64_t hConnection, uint32_t listenerHandle)
{
    CONNECTION* c = acquire(hConnection);
    int32_t found = 0;
    int i;
    if (c == NULL)
    {
        return 0;
    }
    pthread_mutex_lock(&c->lock);
    for (i = 0; i < c->listenerCount; i++)
    {
        if (c->listeners[i].handle == listenerHandle)
        {
            memmove(&c->listeners[i], &c->listeners[i + 1], (c->listenerCount - i - 1) * sizeof(LISTENER));
            c->listenerCount--;
            found = 1;
            break;
        }
    }
    pthread_mutex_unlock(&c->lock);
    release(c);
    return found;
}
