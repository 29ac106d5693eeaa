/*
 * Plain data holders in which each string property reads and writes its own private field without
 * checks, so null or empty values pass through unchanged.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using HtmlAgilityPack;

namespace Dalvovia.JDDJ
{
/// <summary>
/// The two values are independent, and either can stay null.
/// </summary>
public class responeFooterInfo {
	private string optValue;
	private string hostValue;
	public string opt {
		get => optValue;
		set => optValue = value;
	}

	public string host {
		get => hostValue;
		set => hostValue = value;
	}
}

/// <summary>
/// All five values are kept as strings, including opTime, so nothing is parsed or validated on
/// assignment.
/// </summary>
public class responeOpFlowInfo {
	private string opTypeValue;
	private string opResultValue;
	private string opContentValue;
	private string opTimeValue;
	private string srcOrderNoValue;
	public string opType {
		get => opTypeValue;
		set => opTypeValue = value;
	}

	public string opResult {
		get => opResultValue;
		set => opResultValue = value;
	}

	public string opContent {
		get => opContentValue;
		set => opContentValue = value;
	}

	public string opTime {
		get => opTimeValue;
		set => opTimeValue = value;
	}

	public string srcOrderNo {
		get => srcOrderNoValue;
		set => srcOrderNoValue = value;
	}
}
}
