/*
 * Stand-in for the native engine ellevik.dll: NOT the engine. It has no trading gateway, market
 * data or backtest host. It exports the functions that NativeMethods declares so that the SDK's
 * code runs: setters keep their values, placed orders, parameters and symbols are kept as the
 * request bytes given, each placed order queues an "order_status" event that gmi_run and gmi_poll
 * hand to the callback, and queries for data it doesn't hold answer SUCCESS with an empty reply.
 * Every call returns 0 (ERROR.SUCCESS). A reply buffer stays valid until the next reply.
 */
#include <stdlib.h>
#include <string.h>
#include <time.h>

#define SUCCESS 0

typedef void (*event_callback)(const char *msg_type, void *data, int data_len);

typedef struct
{
    unsigned char *data;
    int len;
} bytes;

typedef struct
{
    const char *msg_type;
    bytes data;
} event;

static char *strategy_id, *token, *date_rule, *time_rule, *serv_addr;
static char *sdk_version, *sdk_lang, *sdk_arch, *sdk_os;
static char *backtest_start, *backtest_end, *subscribed_symbols, *subscribed_frequency;
static int mode, unsubscribe_previous, backtest_adjust, backtest_check_cache;
static double backtest_initial_cash, backtest_transaction_ratio, backtest_commission_ratio, backtest_slippage_ratio;
static event_callback callback;

static bytes orders, parameters, symbols, reply;
static event *events;
static int event_count, event_capacity;

static void keep(char **slot, const char *value)
{
    free(*slot);
    *slot = value ? strdup(value) : NULL;
}

static void append(bytes *b, const void *data, int len)
{
    if (data == NULL || len <= 0)
        return;
    b->data = realloc(b->data, b->len + len);
    memcpy(b->data + b->len, data, len);
    b->len += len;
}

static void forget(bytes *b)
{
    free(b->data);
    b->data = NULL;
    b->len = 0;
}

/* Answers with a copy of data, or with a null pointer and length 0 when there is none. */
static int answer(const bytes *b, void **res, int *res_len)
{
    forget(&reply);
    if (b != NULL)
        append(&reply, b->data, b->len);
    *res = reply.data;
    *res_len = reply.len;
    return SUCCESS;
}

static int empty(void **res, int *res_len)
{
    return answer(NULL, res, res_len);
}

/* Hands each queued event to the callback in order; events queued meanwhile are handed too. */
static int deliver(void)
{
    int i;
    for (i = 0; i < event_count; i++)
    {
        if (callback)
            callback(events[i].msg_type, events[i].data.data, events[i].data.len);
        forget(&events[i].data);
    }
    event_count = 0;
    return SUCCESS;
}

int gmi_init(void) { return SUCCESS; }
int gmi_run(void) { return deliver(); }
int gmi_poll(void) { return deliver(); }
int gmi_stop(void) { return SUCCESS; }

void gmi_set_strategy_id(const char *value) { keep(&strategy_id, value); }
int gmi_set_token(const char *value) { keep(&token, value); return SUCCESS; }
int gmi_set_mode(int value) { mode = value; return SUCCESS; }
void gmi_set_serv_addr(const char *addr) { keep(&serv_addr, addr); }

int gmi_schedule(const char *date, const char *time)
{
    keep(&date_rule, date);
    keep(&time_rule, time);
    return SUCCESS;
}

long long gmi_now(void) { return (long long)time(NULL); }

void gmi_set_version(const char *version, const char *lang, const char *arch, const char *os)
{
    keep(&sdk_version, version);
    keep(&sdk_lang, lang);
    keep(&sdk_arch, arch);
    keep(&sdk_os, os);
}

int gmi_subscribe(const char *symbols, const char *frequency, int unsubscribe)
{
    keep(&subscribed_symbols, symbols);
    keep(&subscribed_frequency, frequency);
    unsubscribe_previous = unsubscribe;
    return SUCCESS;
}

int gmi_unsubscribe(const char *symbols, const char *frequency)
{
    keep(&subscribed_symbols, NULL);
    keep(&subscribed_frequency, NULL);
    return SUCCESS;
}

void gmi_set_event_callback_pb(event_callback cb) { callback = cb; }

int gmi_set_backtest_config(const char *start_time, const char *end_time, double initial_cash,
                            double transaction_ratio, double commission_ratio, double slippage_ratio,
                            int adjust, int check_cache)
{
    keep(&backtest_start, start_time);
    keep(&backtest_end, end_time);
    backtest_initial_cash = initial_cash;
    backtest_transaction_ratio = transaction_ratio;
    backtest_commission_ratio = commission_ratio;
    backtest_slippage_ratio = slippage_ratio;
    backtest_adjust = adjust;
    backtest_check_cache = check_cache;
    return SUCCESS;
}

/* trading */
int gmi_place_order_pb(const void *req, int req_len, void **res, int *res_len)
{
    append(&orders, req, req_len);
    if (event_count == event_capacity)
    {
        event_capacity = event_capacity ? event_capacity * 2 : 8;
        events = realloc(events, event_capacity * sizeof(event));
    }
    events[event_count].msg_type = "order_status";
    events[event_count].data.data = NULL;
    events[event_count].data.len = 0;
    append(&events[event_count++].data, req, req_len);
    bytes placed = {(unsigned char *)req, req_len};
    return answer(&placed, res, res_len);
}

int gmi_cancel_orders_pb(const void *req, int count) { return SUCCESS; }
int gmi_cancel_all_orders_pb(void *req, int count) { forget(&orders); return SUCCESS; }

int gmi_get_orders_pb(const void *req, int req_len, void **res, int *res_len) { return answer(&orders, res, res_len); }
int gmi_get_unfinished_orders_pb(const void *req, int req_len, void **res, int *res_len) { return answer(&orders, res, res_len); }
int gmi_get_context_orders_pb(void *req, int req_len, void **res, int *res_len) { return answer(&orders, res, res_len); }

/* parameters and symbols */
int gmi_add_parameters_pb(const void *param, int count) { append(&parameters, param, count); return SUCCESS; }
int gmi_del_parameters_pb(const void *req, int req_len) { forget(&parameters); return SUCCESS; }
int gmi_get_parameters_pb(const void *req, int req_len, void **res, int *res_len) { return answer(&parameters, res, res_len); }

int gmi_set_symbols_pb(const void *req, int req_len)
{
    forget(&symbols);
    append(&symbols, req, req_len);
    return SUCCESS;
}

int gmi_get_symbols_pb(const void *req, int req_len, void **res, int *res_len) { return answer(&symbols, res, res_len); }

/* queries for data the stand-in doesn't hold: SUCCESS with an empty reply */
int gmi_get_account_info_pb(void **res, int *res_len) { return empty(res, res_len); }
int gmi_current_pb(const char *symbols, const char *fields, void **res, int *res_len) { return empty(res, res_len); }

#define EMPTY_QUERY(name) \
    int name(const void *req, int req_len, void **res, int *res_len) { return empty(res, res_len); }

EMPTY_QUERY(gmi_get_execution_reports_pb)
EMPTY_QUERY(gmi_get_cash_pb)
EMPTY_QUERY(gmi_get_positions_pb)
EMPTY_QUERY(gmi_close_all_positions_pb)
EMPTY_QUERY(gmi_history_ticks_pb)
EMPTY_QUERY(gmi_history_bars_pb)
EMPTY_QUERY(gmi_history_ticks_n_pb)
EMPTY_QUERY(gmi_history_bars_n_pb)
EMPTY_QUERY(gmi_get_fundamentals)
EMPTY_QUERY(gmi_get_fundamentals_n)
EMPTY_QUERY(gmi_get_instruments)
EMPTY_QUERY(gmi_get_history_instruments)
EMPTY_QUERY(gmi_get_instrumentInfos)
EMPTY_QUERY(gmi_get_constituents)
EMPTY_QUERY(gmi_get_industry)
EMPTY_QUERY(gmi_get_concept)
EMPTY_QUERY(gmi_get_trading_dates)
EMPTY_QUERY(gmi_get_previous_trading_date)
EMPTY_QUERY(gmi_get_next_trading_date)
EMPTY_QUERY(gmi_get_dividends)
EMPTY_QUERY(gmi_get_continuous_contracts)
