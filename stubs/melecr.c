/* Stand-in for melecr.dll, the Mellon card terminal library; no terminal can be had here.
 * Only the functions the program calls: init10, sale, echo. The request and response are the
 * program's SaleRequest/SaleResponse and EchoRequest/EchoResponse structs of string fields. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

typedef struct
{
    char *sessionNo, *amount, *currency, *exponent, *ecrNo, *operNo, *EcrReceiptNo, *timestamp,
         *VAT1, *VAT2, *VAT3, *VAT4, *AFM;
} SaleRequest;

typedef struct
{
    char *sessionNo, *status, *procCode, *cardType, *amount, *amountFinal, *PAN, *bankId, *batchNo,
         *STAN, *RRN, *authCode, *TID, *timestamp;
} SaleResponse;

typedef struct { char *echoText; } EchoRequest;
typedef struct { char *status; char *echoText; } EchoResponse;

static char host[256];
static int port, logLevel, initialized, transactions;
static char sessionNo[64], amount[64], authCode[16], tid[32], stamp[32], stan[16], echoText[1024];

static const char *text(const char *value) { return value == NULL ? "" : value; }

int init10(char **ip, int p, int log)
{
    snprintf(host, sizeof host, "%s", ip == NULL ? "" : text(*ip));
    port = p;
    logLevel = log;
    initialized = 1;
    return 0;
}

int sale(SaleRequest *req, SaleResponse *resp)
{
    if (!initialized) return 0;

    snprintf(sessionNo, sizeof sessionNo, "%s", text(req->sessionNo));
    resp->sessionNo = sessionNo;
    if (strlen(text(req->amount)) == 0)
        resp->status = "330";
    else if (strcmp(text(req->currency), "978") != 0)
        resp->status = "004";
    else
    {
        transactions++;
        resp->status = "000";
        resp->procCode = "00";
        snprintf(amount, sizeof amount, "%s", req->amount);
        resp->amount = resp->amountFinal = amount;
        snprintf(authCode, sizeof authCode, "%06ld", (atol(amount) * 7919 + transactions) % 1000000);
        resp->authCode = authCode;
        snprintf(stan, sizeof stan, "%06d", transactions);
        resp->STAN = resp->RRN = resp->batchNo = stan;
        snprintf(tid, sizeof tid, "M%d", port);
        resp->TID = tid;
        time_t now = time(NULL);
        strftime(stamp, sizeof stamp, "%Y%m%d%H%M%S", localtime(&now));
        resp->timestamp = stamp;
    }
    return 1;
}

int echo(EchoRequest *req, EchoResponse *resp)
{
    snprintf(echoText, sizeof echoText, "%s", text(req->echoText));
    resp->echoText = echoText;
    resp->status = "000";
    return 1;
}
