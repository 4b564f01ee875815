/*
 * Runs the client side of two DICOM exchanges on top of DicomClientBase. RetrieveGetClient sends a
 * C-GET and receives the images back as C-STORE requests. QueryClient sends a C-FIND and turns
 * each pending reply into a typed response object. In both, the public method builds the
 * presentation contexts to propose and hands them to ExecuteSession with a callback to the
 * internal OnExecuteSession, which picks an accepted context by query type, sends one request with
 * the query's data set and reads messages until a final status. A caller delegate can stop the
 * exchange, which sends one C-CANCEL carrying the request's message ID.
 */
using System;
using System.Collections.Generic;

using Welsario.Dicom.Lib;
using Welsario.Framework;
using t = Welsario.Dicom.Lib.DicomLib;
using System.Linq;

namespace Welsario.Dicom.Services {
    /// <summary>
    /// Представляет собой клиента, осуществляющего передачу файлов DICOM.
    /// </summary>
    public class RetrieveGetClient : DicomClientBase {

        /// <summary>
        /// Marked obsolete with error: true, so any call to this overload fails to compile; callers
        /// cast their Config to IConfig and use the other constructor.
        /// </summary>
        [Obsolete( "Должен использоваться RetrieveGetClient(IConfig config). Просто  поставь явное преобразование к (DicomClientBase.IConfig)", error: true )]
        public RetrieveGetClient( Config config )
            : base( (IConfig)config ) {
        }

        public RetrieveGetClient(IConfig config)
            :base(config) {
        }

        /// <summary>
        /// Осуществляет получение образов.
        /// </summary>
        /// <param name="query"> Объект, описывающий параметры поиска.</param>
        /// <param name="onGetResponseDelegate">Действие, выполняющееся для обработки ответов GET. Возможная реакция - отображать список изображений в GUI/CUI </param>
        /// <param name="onCStoreDelegate2">Действие, выполняющееся о получения образа. Возможная реакция - сохранить данные на диск / отобразить образ на мониторе/ etc.</param>
        public void Retrieve( IDicomRetrieveObject query, Action<DicomCGetRspParams> onGetResponseDelegate, Action<DicomDataSet> onCStoreDelegate2 ) {
            // All three arguments are checked before any association is set up, so a null fails
            // with ArgumentNullException and nothing is sent.
            if( query == null ) {
                throw new ArgumentNullException( "query" );
            }

            if( onGetResponseDelegate == null ) {
                throw new ArgumentNullException( "onGetResponseDelegate" );
            }

            if( onCStoreDelegate2 == null ) {
                throw new ArgumentNullException( "onCStoreDelegate2" );
            }

            // OnExecuteSession later chooses among whichever of these proposed contexts the peer
            // accepted, reading them from Connector.
            List<AssociateRQPdu.PresentationContextRQItem> presentationContexts = GetPresentationContextsList();
            ExecuteSession( () => OnExecuteSession( Connector, query, onGetResponseDelegate, onCStoreDelegate2 ), presentationContexts.ToArray() );
        }

        #region Private members

        /// <summary>
        /// Proposes three fixed abstract syntaxes with IDs 1, 3 and 5, then one context per entry
        /// of t.SOPClassUID.StoreUIDs, each offering implicit and explicit VR little endian. The
        /// storage contexts are needed because with C-GET the peer sends the images back as C-STORE
        /// requests on this same association.
        /// </summary>
        internal static System.Collections.Generic.List<AssociateRQPdu.PresentationContextRQItem> GetPresentationContextsList() {
            var presentationContexts
                = new List<AssociateRQPdu.PresentationContextRQItem>(new AssociateRQPdu.PresentationContextRQItem[] {
                        new AssociateRQPdu.PresentationContextRQItem( 1, "1.2.840.10008.1.1"
                                                                    , t.ImplicitVRLittleEndianTransferSyntaxUID
                                                                    , t.ExplicitVRLittleEndianTransferSyntaxUID
                                                                    )
                      , new AssociateRQPdu.PresentationContextRQItem( 3, "1.2.840.10008.5.1.4.1.2.2.3"
                                                                    , t.ImplicitVRLittleEndianTransferSyntaxUID
                                                                    , t.ExplicitVRLittleEndianTransferSyntaxUID
                                                                    )
                      , new AssociateRQPdu.PresentationContextRQItem( 5, "1.2.840.10008.5.1.4.1.2.1.3"
                                                                    , t.ImplicitVRLittleEndianTransferSyntaxUID
                                                                    , t.ExplicitVRLittleEndianTransferSyntaxUID
                                                                    )
                    });
            // Seeded with the last fixed ID; pc_id += 2 raises it before use, so storage contexts
            // get 7, 9, 11 and so on, keeping every ID odd as DICOM presentation context IDs must
            // be.
            byte pc_id = 5;

            foreach( var store_suid in t.SOPClassUID.StoreUIDs ) {
                presentationContexts.Add( new AssociateRQPdu.PresentationContextRQItem( pc_id += 2, store_suid
                                                                                      , t.ImplicitVRLittleEndianTransferSyntaxUID
                                                                                      , t.ExplicitVRLittleEndianTransferSyntaxUID
                                                                                      )
                                        );
            }
            return presentationContexts;
        }

        /// <summary>
        /// Returns the final C-GET response when it has a failure status, or null after any other
        /// final status. A delegate exception propagates after a cancel is sent.
        /// </summary>
        internal DicomServRspParams OnExecuteSession(IDimseConnector connector, IDicomRetrieveObject query, Action<DicomCGetRspParams> onGetResponseDelegate, Action<DicomDataSet> onCStoreDelegate2) {

            #region Подбор списка допустимых для данного соединения PresentationContext'ов

            PresentationContextInfo acceptedPresentationContext;

            // Patient-level and patient-root study-level objects can only use the
            // 1.2.840.10008.5.1.4.1.2.1.3 context. Any other retrieve object takes the first
            // accepted context with either listed syntax, in the order AcceptedContexts yields
            // them.
            if( query is PatientLevelQuery || query is StudyLevelPatientRootQuery ) {
                acceptedPresentationContext
                    = connector.AcceptedContexts
                        .Where( c => c.AbstractSyntaxName == "1.2.840.10008.5.1.4.1.2.1.3" )
                        .FirstOrDefault();

                // If the peer accepted none of the usable syntaxes, the session fails before any
                // request is sent.
                if( acceptedPresentationContext == null ) {
                    throw new DimseSessionRequredServiceAbsentException( "1.2.840.10008.5.1.4.1.2.1.3" );
                }
            } else {
                acceptedPresentationContext
                    = connector.AcceptedContexts
                        .Where( c => c.AbstractSyntaxName == "1.2.840.10008.5.1.4.1.2.1.3" || c.AbstractSyntaxName == "1.2.840.10008.5.1.4.1.2.2.3" )
                        .FirstOrDefault();

                if( acceptedPresentationContext == null ) {
                    throw new DimseSessionRequredServiceAbsentException( "1.2.840.10008.5.1.4.1.2.2.3", "1.2.840.10008.5.1.4.1.2.1.3" );
                }
            }

            #endregion Подбор списка допустимых для данного соединения PresentationContext'ов

            // Counts message IDs on this association. A cancel request carries the ID of the
            // C-GET it belongs to.
            int msg_id = 0;

            // The pre-increment makes this first and only C-GET message ID 1.
            var getRequest = new DicomCGetRqParams( ++msg_id, acceptedPresentationContext.AbstractSyntaxName, 0 );
            connector.SendMessage( acceptedPresentationContext, getRequest, query.ToDataSet() );
            // Kept because acceptedPresentationContext is overwritten for each incoming message. A
            // cancel after a failed store must go on the C-GET's context, not on the storage
            // context the C-STORE arrived on.
            PresentationContextInfo getPresentationContext = acceptedPresentationContext;

            DicomServParams msg;
            DicomDataSet mds;
            bool cancelSent = false;

            while( true ) {
                // Overwrites the context with the one the message came in on, so store replies go
                // back on the context that carried the incoming message.
                msg = connector.ReceiveMessage( out acceptedPresentationContext, out mds );

                // The delegate sees every C-GET response, pending ones included, before its status
                // is checked. Messages of any type other than these two fall through both branches
                // and are skipped.
                if( msg is DicomCGetRspParams ) {
                    var getResp = (DicomCGetRspParams)msg;

                    // If the delegate throws, a C-CANCEL for message 1 is sent on the context this
                    // response came in on, which is the C-GET's, and the exception is rethrown,
                    // ending the session callback.
                    try {
                        onGetResponseDelegate.Invoke( getResp );
                    } catch( Exception ) {
                        if( cancelSent == false ) {
                            var cancelRq = new DicomCCancelRqParams( msg_id );
                            connector.SendMessage( acceptedPresentationContext, cancelRq );
                            cancelSent = true;
                        }

                        throw;
                    }

                    // A failure status ends the exchange at once, and the response is returned
                    // from OnExecuteSession.
                    if( getResp.HasFailureStatus ) {
                        return getResp;
                    }

                    // ReSharper disable once RedundantIfElseBlock
                    if( getResp.ResponseStatus == DicomCGetRspParams.ResponseStatusEnum.Pending ) {
                        // Pending: more C-STORE requests or responses will follow, so reading goes
                        // on.
                        continue;
                    } else {
                        // Any other non-failure status is final; leaving the loop makes the method
                        // return null.
                        break;
                    }

                } else if( msg is DicomCStoreRqParams ) {
                    // Each C-STORE request carries one image in mds. A Success C-STORE response is
                    // sent on the request's own context only after the delegate returns.
                    var storeReq = (DicomCStoreRqParams)msg;

                    try {
                        onCStoreDelegate2.Invoke( mds );
                        var storeResp = new DicomCStoreRspParams( storeReq, DicomCStoreRspParams.ResponseStatusEnum.Success );
                        connector.SendMessage( acceptedPresentationContext, storeResp );
                    } catch( Exception ) {
                        // A failing store handler gets no C-STORE response. Instead the pending
                        // C-GET is cancelled on its own context, and the exception propagates.
                        if( cancelSent == false ) {
                            var cancelRq = new DicomCCancelRqParams( msg_id );
                            connector.SendMessage( getPresentationContext, cancelRq );
                            cancelSent = true;
                        }

                        throw;
                    }
                }
            }

            // Reached only through the break on a final, non-failure C-GET status.
            return null;
        }

        #endregion Private members

    }

    /// <summary>
    /// Представляет собой клиента, используещего для получения списка паицентов
    /// (файлов данных DICOM).
    /// </summary>
    public class QueryClient : DicomClientBase {

        /// <summary>
        /// Same compile-time block as the matching RetrieveGetClient overload.
        /// </summary>
        [Obsolete( "Должен использоваться QueryClient(IConfig config). Просто  поставь явное преобразование к (DicomClientBase.IConfig)", error: true )]
        public QueryClient( Config config )
            : base( (IConfig)config ) {
        }

        public QueryClient(IConfig config)
            :base(config) {
        }

        /// <summary>
        /// Осуществляет запрос данных о пациентах.
        /// </summary>
        /// <param name="query"> Объект, описывающий параметры поиска.</param>
        /// <param name="onQueryResultDelegate">Действие, выполняющееся о получения результата. Возможная реакция - отображение отображения результатов в GUI/CUI </param>
        public void Query( IDicomQueryObject query, Action<IDicomQueryResponseObject> onQueryResultDelegate ) {
            // An unsupported query type throws here, before any session is started.
            string[] sopUIDs = GetCompatibleFindSOPs( query );

            // Union puts 1.2.840.10008.1.1 first and drops duplicates, then IDs are assigned as i
            // * 2 + 1. For a SeriesLevelQuery, the three UIDs get IDs 1, 3 and 5.
            var presentationContexts = new[] { "1.2.840.10008.1.1" }.Union( sopUIDs )
                                              .Select( ( rs, i ) => new AssociateRQPdu.PresentationContextRQItem( (byte)( i * 2 + 1 )
                                                                                                                , rs
                                                                                                                , t.ImplicitVRLittleEndianTransferSyntaxUID
                                                                                                                , t.ExplicitVRLittleEndianTransferSyntaxUID
                                                                                                                )
                                                        );

            ExecuteSession( () => OnExecuteSession( Connector, query, onQueryResultDelegate ), presentationContexts.ToArray() );
        }

        /// <summary>
        /// Patient-level and patient-root study-level queries use only the
        /// 1.2.840.10008.5.1.4.1.2.1.1 syntax, and study-root study-level queries only
        /// 1.2.840.10008.5.1.4.1.2.2.1. Series- and image-level queries offer both.
        /// </summary>
        private string[] GetCompatibleFindSOPs(IDicomQueryObject query) {
            if( query is PatientLevelQuery ) {
                return new[] {
                                "1.2.840.10008.5.1.4.1.2.1.1"
                                   };
            } else if( query is StudyLevelPatientRootQuery ) {
                return new[] {
                                "1.2.840.10008.5.1.4.1.2.1.1"
                                   };
            } else if( query is StudyLevelStudyRootQuery ) {
                return new[] {
                                "1.2.840.10008.5.1.4.1.2.2.1"
                                   };
            } else if( query is SeriesLevelQuery ) {
                return new[] {
                                    "1.2.840.10008.5.1.4.1.2.2.1"
                                  , "1.2.840.10008.5.1.4.1.2.1.1"
                                   };
            } else if( query is ImageLevelQuery ) {
                return new[] {
                                    "1.2.840.10008.5.1.4.1.2.2.1"
                                  , "1.2.840.10008.5.1.4.1.2.1.1"
                                   };
            } else {
                // Any other IDicomQueryObject implementation is rejected with a plain Exception
                // naming its type.
                throw new Exception( string.Format( "Unsuported object type '{0}' dirived from '{1}'", query.GetType(), typeof( IDicomQueryObject ) ) );
            }
        }

        /// <summary>
        /// Sends one C-FIND and reads responses until a final status, passing each pending match to
        /// the delegate as the response class for the query type. Returns a failure response as is,
        /// returns null on success, and throws on cancel.
        /// </summary>
        internal DicomServRspParams OnExecuteSession(IDimseConnector connector, IDicomQueryObject query, Action<IDicomQueryResponseObject> onQueryResultDelegate) {

            #region Подбор списка допустимых для данного соединения PresentationContext'ов

            PresentationContextInfo acceptedPresentationContext;

            // Throws when the peer did not accept the 1.2.840.10008.5.1.4.1.2.1.1 context.
            if( query is PatientLevelQuery ) {
                acceptedPresentationContext
                    = connector.AcceptedContexts.Where( c => c.AbstractSyntaxName == "1.2.840.10008.5.1.4.1.2.1.1" )
                                                .FirstOrDefault();

                if( acceptedPresentationContext == null ) {
                    throw new DimseSessionRequredServiceAbsentException( "1.2.840.10008.5.1.4.1.2.1.1" );
                }
            }

            // Study-level patient-root queries need the 1.2.840.10008.5.1.4.1.2.1.1 context.
            if( query is StudyLevelPatientRootQuery ) {
                acceptedPresentationContext
                    = connector.AcceptedContexts.Where( c => c.AbstractSyntaxName == "1.2.840.10008.5.1.4.1.2.1.1" )
                                                .FirstOrDefault();

                if( acceptedPresentationContext == null ) {
                    throw new DimseSessionRequredServiceAbsentException( "1.2.840.10008.5.1.4.1.2.1.1" );
                }
            } else {
                // Takes the first accepted context that is not 1.2.840.10008.1.1, whatever its
                // abstract syntax. With the proposal built in Query, that is one of the find
                // syntaxes offered for the query type.
                acceptedPresentationContext
                    = connector.AcceptedContexts.Where( c => c.AbstractSyntaxName != "1.2.840.10008.1.1" )
                                                .FirstOrDefault();

                if( acceptedPresentationContext == null ) {
                    throw new DimseSessionRequredServiceAbsentException( "1.2.840.10008.5.1.4.1.2.2.1", "1.2.840.10008.5.1.4.1.2.1.1" );
                }
            }

            #endregion Подбор списка допустимых для данного соединения PresentationContext'ов

            // This is the only request on the association, so its ID is fixed at 1 and reused in
            // any C-CANCEL.
            const int msgId = 1;

            var findRequest = new DicomCFindRqParams( msgId, acceptedPresentationContext.AbstractSyntaxName, 0 );
            connector.SendMessage( acceptedPresentationContext, findRequest, query.ToDataSet() );

            DicomCFindRspParams msg;
            DicomDataSet responseDs;

            // Set once the delegate cancels. From then on, no more results are delivered, and this
            // exception decides what is thrown.
            Exception pendingCancelException = null;

            while( true ) {
                try {
                    msg = connector.ReceiveMessage( out acceptedPresentationContext, out responseDs ) as DicomCFindRspParams;
                } catch( Exception ex ) {
                    // If receiving fails after a cancel was sent, the stored
                    // OperationCanceledException is thrown instead of the receive error, so the
                    // caller sees the cancellation.
                    if( pendingCancelException != null ) {
                        throw pendingCancelException;
                    } else {
                        throw ex;
                    }
                }

                // A cancel status rethrows the delegate's own exception if there is one. Otherwise
                // a new OperationCanceledException reports a cancel the delegate did not ask for.
                if( msg.HasCancelStatus ) {
                    if( pendingCancelException != null ) {
                        throw pendingCancelException;
                    } else {
                        throw new OperationCanceledException();
                    }
                }

                // A failure status is not turned into an exception; the response is returned from
                // OnExecuteSession.
                if( msg.HasFailureStatus ) {
                    return msg;
                }

                // Only Pending and PendingWarning carry a match. Any other status ends the
                // exchange with a null return.
                if( false == ( msg.ResponseStatus == DicomCFindRspParams.ResponseStatusEnum.Pending ||
                               msg.ResponseStatus == DicomCFindRspParams.ResponseStatusEnum.PendingWarning ) ) {
                    break;
                }

                if( pendingCancelException == null ) {
                    // With no delegate, matches are still read and discarded until the final
                    // status.
                    if( onQueryResultDelegate != null ) {
                        IDicomQueryResponseObject queryResponseObject = null;
                        // Picks the response class by query type, following the same type checks
                        // as GetCompatibleFindSOPs.
                        if( query is PatientLevelQuery ) {
                            queryResponseObject = DicomSerializableObject.FromDataSet<PatientLevelQueryResponse>( responseDs );
                        } else if( query is StudyLevelPatientRootQuery ) {
                            queryResponseObject = DicomSerializableObject.FromDataSet<StudyLevelForPatientRootQueryResponse>( responseDs );
                        } else if( query is StudyLevelStudyRootQuery ) {
                            queryResponseObject = DicomSerializableObject.FromDataSet<StudyLevelForStudyRootQueryResponse>( responseDs );
                        } else if( query is SeriesLevelQuery ) {
                            queryResponseObject = DicomSerializableObject.FromDataSet<SeriesLevelQueryResponse>( responseDs );
                        } else if( query is ImageLevelQuery ) {
                            queryResponseObject = DicomSerializableObject.FromDataSet<ImageLevelQueryResponse>( responseDs );
                        }


                        // Only an OperationCanceledException from the delegate sends a C-CANCEL;
                        // other exceptions propagate with no cancel. The cancel goes on the
                        // context the last response arrived on, and reading continues so the
                        // peer's later replies are consumed.
                        try {
                            onQueryResultDelegate.Invoke( queryResponseObject );
                        } catch( OperationCanceledException ex ) {
                            if( pendingCancelException == null ) {
                                var cancelRequest = new DicomCCancelRqParams( msgId );
                                connector.SendMessage( acceptedPresentationContext, cancelRequest );
                                pendingCancelException = ex;
                            }
                        }
                    }
                } else {
                    // After a cancel, each further pending response lowers a counter kept under
                    // "PendingCounter" in the exception's data, read with 0 as fallback. With no
                    // value stored, the first one throws (0 becomes -1). If the delegate stored 3,
                    // two are tolerated (3 to 2, 2 to 1) and the third throws.
                    int pendingCounter = pendingCancelException.GetDataValue( "PendingCounter", 0 );
                    if( --pendingCounter <= 0 ) {
                        throw pendingCancelException;
                    } else {
                        pendingCancelException.SetDataValue( "PendingCounter", pendingCounter );
                    }
                }
            }

            // Reached only by the break on a final status that is neither pending nor a failure.
            return null;
        }

    }
}
