/*
 * Moves one parking session through four DCL calls in order: register the vehicle, report the
 * service category, report the exit, then correlate the record with a FIM receipt. Progress lives
 * in the caller's ParkingDclState, and each step checks its own flag first and returns without a
 * call when already done. Rerunning the sequence with the same state therefore resends only
 * unfinished steps. Steps 2–4 need the DclId saved by step 1, and step 4 also needs step 3. A
 * business failure stores the joined error text in LastDclError and throws.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using SmartPark.Dcl.Models;
using SmartPark.Models;

namespace SmartPark.Dcl
{
    public sealed class DclParkingFlow4Steps
    {
        private readonly DclApiClient _dcl;
        /// <summary>
        /// Sent by SendClient and ClientCorrelations. The UpdateClient requests built here carry
        /// neither this value nor the branch.
        /// </summary>
        private readonly string _entityVatNumber;
        private readonly int _branch;

        public DclParkingFlow4Steps(DclApiClient dcl, string entityVatNumber, int branch)
        {
            _dcl = dcl;
            _entityVatNumber = entityVatNumber;
            _branch = branch;
        }

        public async Task Step1_SendClientAsync( ParkingDclState state,string plate,string plateCountry)
        {
            // Both checks are needed: SendOk without a stored id falls through and sends a new
            // registration.
            if (state.SendOk && state.DclId.HasValue) return;

            // A plate of another country than Greece is sent as a foreign registration number.
            bool foreign = !string.IsNullOrEmpty(plateCountry) && !plateCountry.Equals("GR", StringComparison.OrdinalIgnoreCase);
            // The plate goes into exactly one of the two fields. For example, a country of "gr" or
            // an empty country fills vehicleRegistrationNumber, while "BG" fills
            // foreignVehicleRegistrationNumber.
            var doc = new NewDigitalClientDoc
            {
                NewDigitalClient = new NewDigitalClientType
                {
                    EntityVatNumber = _entityVatNumber,
                    Branch = _branch,

                    ClientServiceType = (int)ClientServiceType.ParkingCarWash,
                    UseCase = new ServiceType
                    {
                        ParkingCarWash = new ParkingCarWashType
                        {
                            vehicleRegistrationNumber = foreign ? null : plate,
                            foreignVehicleRegistrationNumber = foreign ? plate : null,
                        }
                    }
                }
            };

            var res = await _dcl.SendClientAsync(doc);
            // Fail lists only parsed business errors. A reply that did not deserialize gives just
            // "SendClient failed: " with no details.
            if (!res.IsBusinessSuccess) throw Fail(state, "SendClient", res);

            // Only the first response item is read. A reply without newClientDclID is treated as a
            // failure even though its status was Success.
            var dclId = res.Payload.Response.FirstOrDefault()?.NewClientDclID;
            if (!dclId.HasValue) throw new Exception("SendClient: missing newClientDclID");

            state.DclId = dclId.Value;
            state.SendOk = true;
            state.LastDclError = null;
        }

        /// <summary>
        /// Arguments count only on the first successful run. Once ServiceUpdateOk is true, later
        /// calls return early even if they pass different values.
        /// </summary>
        public async Task Step2_ServiceUpdateAsync( ParkingDclState state,ProvidedServiceCategory category,bool? mixedService = null,string categoryOther = null,DateTime? serviceStart = null)
        {
            EnsureHaveDclId(state);
            if (state.ServiceUpdateOk) return;

            // InitialDclId ties this update to the record created in step 1.
            var upd = new UpdateClientsDoc
            {
                UpdateClient = new UpdateClientType
                {
                    InitialDclId = state.DclId.Value,
                    ClientService = (int)ClientServiceType.ParkingCarWash,

                    ProvidedServiceCategory = (int)category,
                    InvoiceKind = 3, // Fee(non-electronic invoice)
                    ProvidedServiceCategoryOther = categoryOther,

                    MixedService = mixedService,
                    ServiceStartDateTime = serviceStart
                }
            };

            var res = await _dcl.UpdateClientAsync(upd);
            if (!res.IsBusinessSuccess) throw Fail(state, "UpdateClient(Service)", res);

            state.ServiceUpdateOk = true;
            // Unlike step 1, a missing updatedClientDclID is not an error; the id is simply stored
            // as null.
            state.ServiceUpdateDclId = res.Payload.Response.FirstOrDefault()?.UpdatedClientDclID;
            state.LastDclError = null;
        }

        /// <summary>
        /// Only step 1 is required before this step; ServiceUpdateOk is not consulted.
        /// </summary>
        public async Task Step3_ExitUpdateAsync(ParkingDclState state)
        {
            EnsureHaveDclId(state);
            if (state.ExitUpdateOk) return;

            // The exit update always reports the PriceList category with EntryCompletion set,
            // whatever step 2 sent.
            var upd = new UpdateClientsDoc
            {
                UpdateClient = new UpdateClientType
                {
                    InitialDclId = state.DclId.Value,
                    ClientService = (int)ClientServiceType.ParkingCarWash,

                    ProvidedServiceCategory = (int)ProvidedServiceCategory.PriceList,
                    InvoiceKind = 3,             // Fee(non-electronic invoice)
                    EntryCompletion = true       // exit kind of termination
                }
            };

            var res = await _dcl.UpdateClientAsync(upd);
            if (!res.IsBusinessSuccess) throw Fail(state, "UpdateClient(Exit)", res);

            state.ExitUpdateOk = true;
            state.ExitUpdateDclId = res.Payload.Response.FirstOrDefault()?.UpdatedClientDclID;
            state.LastDclError = null;
        }

        public async Task Step4_CorrelateWithFimAsync(ParkingDclState state)
        {
            EnsureHaveDclId(state);
            if (!state.ExitUpdateOk) throw new Exception("Cannot correlate before ExitUpdateOk=true");
            if (state.CorrelationOk) return;

            // An FimAa of 0 counts as missing, just like a blank number or an absent issue time.
            if (string.IsNullOrWhiteSpace(state.FimNumber) || state.FimAa == 0 || !state.FimIssueDateTimeLocal.HasValue)
                throw new Exception("Missing FIM fields (FimNumber/FimAa/FimIssueDateTimeLocal) for correlation.");

            // The local timestamp is split into two parts. FIMIssueDate takes the date at
            // midnight, and FIMIssueTime keeps hour, minute and second on a placeholder day. For
            // example, 14:05:09.750 is sent as 14:05:09, with the milliseconds dropped.
            var dt = state.FimIssueDateTimeLocal.Value;

            var corr = new ClientCorrelationDoc
            {
                clientCorrelation = new clientCorrelationType
                {
                    entityVatNumber = _entityVatNumber,
                    correlatedDCLids = state.DclId.Value,
                    Item = new FIMDetailType
                    {
                        FIMNumber = state.FimNumber,
                        FIMAA = state.FimAa,
                        FIMIssueDate = dt.Date,
                        FIMIssueTime = new DateTime(1, 1, 1, dt.Hour, dt.Minute, dt.Second)
                    }
                }
            };

            var res = await _dcl.ClientCorrelationsAsync(corr);
            if (!res.IsBusinessSuccess) throw Fail(state, "ClientCorrelations(FIM)", res);

            state.CorrelationOk = true;
            state.CorrelationDclId = res.Payload.Response.FirstOrDefault()?.ClientCorrelationID;
            state.LastDclError = null;
        }

        /// <summary>
        /// Steps 2–4 call this first, so a missing id fails before any request is built.
        /// </summary>
        private static void EnsureHaveDclId(ParkingDclState state)
        {
            if (state == null) throw new Exception("ParkingDclState is null.");
            if (!state.DclId.HasValue) throw new Exception("DCLID missing. Step1 SendClient must run first.");
        }

        /// <summary>
        /// This returns the exception rather than throwing it, so callers write "throw Fail(...)".
        /// The message looks like "UpdateClient(Exit) failed: code:message; code:message".
        /// </summary>
        private static Exception Fail(ParkingDclState state, string step, DclApiResult<ResponseDoc> res)
        {
            var msg = step + " failed: " + string.Join("; ", res.BusinessErrors.Select(x => x.Code + ":" + x.Message));
            state.LastDclError = msg;
            return new Exception(msg);
        }
    }
}
