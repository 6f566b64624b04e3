using System;

namespace Elvizo.IXNEDEX.CM
{
	//	Type Index
	// =========================
	//  - MessageButtons
	//  - MessageIcon
	//  - MessageResult
	//  - MessageDefaultButton
	// -------------------------

	#region MessageButtons
	/// <summary>
	/// Specifies constants defining which buttons to display on a MessageBox.
	/// </summary>
	public enum MessageButtons : int
	{
		/// <summary>
		/// The message box displays an OK button.
		/// </summary>
		OK							= 0x00000001,
		/// <summary>
		/// The message box displays Cancel button.
		/// </summary>
		Cancel						= 0x00000002,
		/// <summary>
		/// The message box displays Yes button.
		/// </summary>
		Yes	            			= 0x00000004,
		/// <summary>
		/// The message box displays No button.
		/// </summary>
		No							= 0x00000008,
		/// <summary>
		/// The message box displays Retry button.
		/// </summary>
		Retry						= 0x00000010,
		/// <summary>
		/// The message box displays Abort button.
		/// </summary>
		Abort						= 0x00000020,
		/// <summary>
		/// The message box displays Ignore button.
		/// </summary>
		Ignore						= 0x00000040,
		/// <summary>
		/// The message box displays YesToAll button.
		/// </summary>
		YesToAll					= 0x00000080,
		/// <summary>
		///  The message box displays NoToAll button.
		/// </summary>
		NoToAll						= 0x00000100,
		/// <summary>
		/// The message box displays OK and Cancel buttons.
		/// </summary>
		OKCancel					= 0x00000003,
		/// <summary>
		/// The message box displays Yes and No buttons.
		/// </summary>
		YesNo    					= 0x0000000c,
		/// <summary>
		/// The message box displays Abort, Retry, and Ignore buttons.
		/// </summary>
		AbortRetryIgnore			= 0x00000070,
		/// <summary>
		/// The message box displays Yes, No, and Cancel buttons.
		/// </summary>
		YesNoCancel					= 0x0000000E,
		/// <summary>
		/// The message box displays Retry and Cancel buttons.
		/// </summary>
		RetryCancel					= 0x00000012,
		/// <summary>
		/// The message box displays Yes, YesToAll , No, and NoToAll buttons.
		/// </summary>
		YesYesToAllNoNoToAll		= 0x0000018C,
	}
	#endregion

    #region MessageIcon
	/// <summary>
	/// Specifies constants defining which information to display.
	/// </summary>
	public enum MessageIcon 
	{
		/// <summary>
		/// The message box contains no symbols.
		/// </summary>
		None			= 0x00000000,
		/// <summary>
		/// The message box display icon Asterisk.
		/// </summary>
        Asterisk	    = 0x00000001,
		/// <summary>
		/// The message box display icon Error.
		/// </summary>
		Error			= 0x00000002,
		/// <summary>
		/// The message box display icon Exclamation.
		/// </summary>
		Exclamation		= 0x00000003,
		/// <summary>
		/// The message box display icon Hand.
		/// </summary>
		Hand			= 0x00000004,
		/// <summary>
		/// The message box display icon Information.
		/// </summary>
		Information		= 0x00000005,
		/// <summary>
		/// The message box display icon Question.
		/// </summary>
		Question		= 0x00000006,
		/// <summary>
		/// The message box display icon Stop.
		/// </summary>
		Stop			= 0x00000007,
		/// <summary>
		/// The message box display icon Warning.
		/// </summary>
		Warning			= 0x00000008,
	}
	#endregion

	#region MessageResult
	/// <summary>
	/// Specifies constants defining the Button Clicked.
	/// </summary>
	public enum MessageResult
	{
		/// <summary>
		/// The Message box return value is OK (usually sent from a button labeled OK). 
		/// </summary>
		OK			= 0x00000001,
		/// <summary>
		///  The Message box return value is Cancel (usually sent from a button labeled Cancel).
		/// </summary>
		Cancel		= 0x00000002,
		/// <summary>
		/// The Message box return value is Yes (usually sent from a button labeled Yes).
		/// </summary>
		Yes			= 0x00000004,
		/// <summary>
		/// The Message box return value is No (usually sent from a button labeled No).
		/// </summary>
		No			= 0x00000008,
		/// <summary>
		/// The Message box return value is Retry.
		/// </summary>
		Retry		= 0x00000010,
		/// <summary>
		/// The Message box return value is Abort.
		/// </summary>
		Abort		= 0x00000020,
		/// <summary>
		/// The Message box return value is Ignore.
		/// </summary>
		Ignore		= 0x00000040,
		/// <summary>
		/// The Message box return value is YesToAll.
		/// </summary>
		YesToAll	= 0x00000080,
		/// <summary>
		///  The Message box return value is NoToAll.
		/// </summary>
		NoToAll		= 0x00000100,
	}
	#endregion

	#region MessageDefaultButton
	/// <summary>
	/// Specifies constants defining the default button on a message box.
	/// </summary>
	public enum MessageDefaultButton
	{
		/// <summary>
		/// The first button on the message box is the default button.
		/// </summary>
		Button1					= 0x00000000,
		/// <summary>
		/// Button2 to Button4 count buttons in the order CreateMsgbox adds them (OK, Yes, YesToAll,
		/// No, NoToAll, Abort, Retry, Ignore, Cancel), not in MessageButtons bit order. With
		/// YesNoCancel, Button2 is No and Button3 is Cancel.
		/// </summary>
		Button2					= 0x00000001,
		/// <summary>
		/// If the default is beyond the number of buttons shown, Form_Activated calls Focus on no
		/// button.
		/// </summary>
		Button3					= 0x00000002,
		/// <summary>
		/// Button4 applies only to four-button sets such as YesYesToAllNoNoToAll, where 0x18C = Yes
		/// 0x4 | No 0x8 | YesToAll 0x80 | NoToAll 0x100. There it selects NoToAll.
		/// </summary>
		Button4					= 0x00000003,
	}
	#endregion
}
