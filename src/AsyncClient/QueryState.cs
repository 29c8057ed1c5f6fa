/*
 * The answer a client event handler gives the engine about the query it was told of: go on with
 * it (Continue, Success, Processed ...) or break it off (Stop, QS_BREAKLOOP, ST_S_STOP_ENUM ...).
 * Global, as the engine's callers name it without a namespace.
 */
public enum QueryState
{
	Continue,
	Success,
	Processed,
	Completed,
	QR_QYERY_DONE,
	QS_CONTINUE,
	SS_ACCEPT,
	READ,
	NEW_DATA,
	Stop,
	QS_BREAKLOOP,
	ST_S_STOP_ENUM,
	QueryStateExit
}
