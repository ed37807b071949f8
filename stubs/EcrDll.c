/* Stand-in for EcrDll.dll, the Cardlink card terminal library; no terminal can be had here.
 * Only the functions the program calls: init10, sale10, destroy. A sale approves (response code
 * "00") an amount that is a whole positive number of cents and declines anything else ("UN"). */
#include <stdio.h>
#include <string.h>

static char host[256];
static int port;
static int initialized;
static int transactions;

static void put(char **field, const char *value)
{
    /* fills the caller's buffer within its length; a null builder stays untouched */
    if (field == NULL || *field == NULL) return;
    size_t room = strlen(*field);
    size_t len = strlen(value);
    memset(*field, ' ', room);
    memcpy(*field, value, len < room ? len : room);
}

static const char *text(char **field)
{
    return (field == NULL || *field == NULL) ? "" : *field;
}

void init10(char **h, int p, int flag)
{
    snprintf(host, sizeof host, "%s", text(h));
    port = p;
    initialized = 1;
}

void destroy(void)
{
    initialized = 0;
}

int sale10(char **sessionId, char **msgType, char **msgCode, char **uniqueTxnId, char **amount, int amountLen,
           char **msgOpt, char **roomNumber, char **checkoutDate, char **agreementNum, char **agreementDate,
           char **sessionIdResp, char **msgTypeResp, char **msgCodeResp, char **respCodeResp, char **respMessageResp,
           char **cardTypeResp, char **accNumResp, char **refNumResp, char **authCodeResp, char **batchNumResp,
           char **amountResp, char **msgOptResp, char **tipAmountResp, char **foreignAmountResp,
           char **foreignCurrencyCodeResp, char **exchangeRateInclMarkupResp, char **dccMarkupPercentageResp,
           char **dccExchangeDateOfRatetResp, char **eftTidResp)
{
    if (!initialized) return 0;

    const char *cents = text(amount);
    int whole = amountLen > 0 && (int)strlen(cents) == amountLen;
    long value = 0;
    for (int i = 0; whole && i < amountLen; i++)
    {
        if (cents[i] < '0' || cents[i] > '9') whole = 0;
        else value = value * 10 + (cents[i] - '0');
    }

    char buffer[64];
    put(sessionIdResp, text(sessionId));
    put(msgTypeResp, "210");
    put(msgCodeResp, text(msgCode));
    if (!whole || value <= 0)
    {
        put(respCodeResp, "UN");
        put(respMessageResp, "DECLINED");
        return 1;
    }

    transactions++;
    put(respCodeResp, "00");
    put(respMessageResp, "APPROVED");
    snprintf(buffer, sizeof buffer, "%06ld", (value * 7919 + transactions) % 1000000);
    put(authCodeResp, buffer);
    snprintf(buffer, sizeof buffer, "%06d", transactions);
    put(batchNumResp, buffer);
    put(refNumResp, buffer);
    put(cardTypeResp, "DEBIT");
    snprintf(buffer, sizeof buffer, "XXXXXXXXXXXX%04d", transactions % 10000);
    put(accNumResp, buffer);
    snprintf(buffer, sizeof buffer, "%ld", value);
    put(amountResp, buffer);
    snprintf(buffer, sizeof buffer, "T%d", port);
    put(eftTidResp, buffer);
    return 1;
}
