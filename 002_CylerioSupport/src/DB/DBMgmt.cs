/*
 * Wraps a remote SOAP service as a client class whose typed methods add, update, select and delete
 * orders, users and products, run query strings, and fetch a connection string. The constructor
 * fixes the endpoint and attaches one Basic credential to it, and every later call on the instance
 * reuses that state. Each operation has three forms: a blocking call through Invoke, and a
 * Begin/End pair through BeginInvoke and EndInvoke. The IAsyncResult returned by Begin must be
 * passed to the matching End to get the result. Every form unpacks the response as an object array
 * whose first slot holds the return value.
 */
namespace Cylerio.Support.DB {

	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Web.Services;
	using System.Web.Services.Protocols;
	using System.Xml.Serialization;
	using System.Net;

	/// <summary>
	/// The binding name and namespace tie the class to one service description. Each method
	/// attribute below repeats the same namespace, so changing it in only one place would send
	/// elements the service does not expect.
	/// </summary>
	[System.Web.Services.WebServiceBindingAttribute(Name="DBMgmtSoap", Namespace="http://services.example/webservices/CustomerMgmt/DBMgmt.asmx")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class DBMgmt : System.Web.Services.Protocols.SoapHttpClientProtocol {
		
		/// <summary>
		/// No other member sets the endpoint or credentials. A caller that needs another endpoint
		/// or account must change Url or Credentials after construction.
		/// </summary>
		public DBMgmt() {
			System.Net.CredentialCache transactCredentialCache = new System.Net.CredentialCache();
			// Url must be assigned before the Uri passed to Add below is built from it. The cache
			// matches requests by URI prefix, so if Url later points at a different host or path,
			// requests there find no entry and carry no credentials.
			this.Url = "http://services.example/webservices/CustomerMgmt/DBMgmt.asmx";
			// This one credential pair is registered only under the Basic scheme, so a server that
			// challenges with another scheme gets nothing from the cache.
			System.Net.NetworkCredential transactNetworkCredential1 = new System.Net.NetworkCredential(
				"<service-username>",
				"<service-password>");
			// The entry is keyed on the endpoint URI plus "Basic". Adding a second entry with the
			// same URI and scheme throws ArgumentException, which is why this runs once per new
			// cache.
			transactCredentialCache.Add(new System.Uri(this.Url), "Basic", transactNetworkCredential1);
			// Assigning the whole cache, rather than a single credential, lets the framework
			// choose the entry by request URI and challenge scheme.
			Credentials = transactCredentialCache;
		}
		
		/// <summary>
		/// In wrapped document/literal style, the arguments travel as child elements of one element
		/// named after the method, in the request namespace. The element names come from the C#
		/// parameter names, so renaming a parameter changes the wire message. The action string
		/// must match the service's.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/webservices/CustomerMgmt/DBMgmt.asmx/AddOrder", RequestNamespace="http://services.example/webservices/CustomerMgmt/DBMgmt.asmx", ResponseNamespace="http://services.example/webservices/CustomerMgmt/DBMgmt.asmx", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public int AddOrder(int UserID, int ProductID, string CreditCardType, string CardHolder, string Expiry, string CardNumber, string OrderedVersion) {
			// Invoke pairs the array entries with this method's parameters by position, so the
			// order must follow the signature exactly.
			object[] results = this.Invoke("AddOrder", new object[] {
				UserID,
				ProductID,
				CreditCardType,
				CardHolder,
				Expiry,
				CardNumber,
				OrderedVersion});
			// Slot 0 of the response is the unboxed return value. Its meaning is defined by the
			// service.
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// BeginInvoke looks up the synchronous AddOrder by name and reuses its attributes and
		/// parameter layout, so this array must keep the same order. The callback runs when the
		/// response arrives, and asyncState is handed back through the IAsyncResult.
		/// </summary>
		public System.IAsyncResult BeginAddOrder(int UserID, int ProductID, string CreditCardType, string CardHolder, string Expiry, string CardNumber, string OrderedVersion, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("AddOrder", new object[] {
				UserID,
				ProductID,
				CreditCardType,
				CardHolder,
				Expiry,
				CardNumber,
				OrderedVersion}, callback, asyncState);
		}
		
		/// <summary>
		/// Accepts only an IAsyncResult from BeginAddOrder. EndInvoke waits if the call is still
		/// running and rethrows any fault or transport error, so asynchronous failures surface here
		/// rather than in Begin.
		/// </summary>
		public int EndAddOrder(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Data is a ref parameter: it is sent in the request and the service's version comes back
		/// in the response, so the results array holds two values.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/webservices/CustomerMgmt/DBMgmt.asmx/ExecDirectEx", RequestNamespace="http://services.example/webservices/CustomerMgmt/DBMgmt.asmx", ResponseNamespace="http://services.example/webservices/CustomerMgmt/DBMgmt.asmx", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public int ExecDirectEx(string Query, ref System.Data.DataSet Data) {
			object[] results = this.Invoke("ExecDirectEx", new object[] {
				Query,
				Data});
			// The response lists the return value first, then each ref or out parameter in
			// signature order, so results[1] is the returned DataSet. It replaces the caller's
			// reference; nothing is merged into the object that was sent.
			Data = ((System.Data.DataSet)(results[1]));
			// The int is read only after Data has been reassigned, so a caller that sees a return
			// value also sees the new DataSet.
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Data is passed by value because a ref argument cannot be held across the Begin/End
		/// split. The service's DataSet comes back through the out parameter of EndExecDirectEx.
		/// </summary>
		public System.IAsyncResult BeginExecDirectEx(string Query, System.Data.DataSet Data, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("ExecDirectEx", new object[] {
				Query,
				Data}, callback, asyncState);
		}
		
		/// <summary>
		/// Uses the same slot layout as ExecDirectEx: slot 0 is the int, slot 1 the DataSet. Data
		/// is assigned on every path that does not throw.
		/// </summary>
		public int EndExecDirectEx(System.IAsyncResult asyncResult, out System.Data.DataSet Data) {
			object[] results = this.EndInvoke(asyncResult);
			Data = ((System.Data.DataSet)(results[1]));
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Sends four strings in signature order and returns the service's int.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/webservices/CustomerMgmt/DBMgmt.asmx/AddUser", RequestNamespace="http://services.example/webservices/CustomerMgmt/DBMgmt.asmx", ResponseNamespace="http://services.example/webservices/CustomerMgmt/DBMgmt.asmx", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public int AddUser(string Email, string Password, string Company, string ContactName) {
			object[] results = this.Invoke("AddUser", new object[] {
				Email,
				Password,
				Company,
				ContactName});
			return ((int)(results[0]));
		}
		
		public System.IAsyncResult BeginAddUser(string Email, string Password, string Company, string ContactName, System.AsyncCallback callback, object asyncState) {
			// Email, Password, Company and ContactName must stay in this order to line up with the
			// AddUser signature.
			return this.BeginInvoke("AddUser", new object[] {
				Email,
				Password,
				Company,
				ContactName}, callback, asyncState);
		}
		
		public int EndAddUser(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Price and Size are ints and the rest are strings. All three AddProduct forms must list
		/// Name through Size in this order.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/webservices/CustomerMgmt/DBMgmt.asmx/AddProduct", RequestNamespace="http://services.example/webservices/CustomerMgmt/DBMgmt.asmx", ResponseNamespace="http://services.example/webservices/CustomerMgmt/DBMgmt.asmx", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public int AddProduct(string Name, string Description, string ServerURL, string ClientURL, int Price, string Version, string OldVersion, int Size) {
			object[] results = this.Invoke("AddProduct", new object[] {
				Name,
				Description,
				ServerURL,
				ClientURL,
				Price,
				Version,
				OldVersion,
				Size});
			return ((int)(results[0]));
		}
		
		public System.IAsyncResult BeginAddProduct(string Name, string Description, string ServerURL, string ClientURL, int Price, string Version, string OldVersion, int Size, System.AsyncCallback callback, object asyncState) {
			// Swapping two same-typed entries here, such as Version and OldVersion, would still
			// serialize, but each value would arrive under the other's element name.
			return this.BeginInvoke("AddProduct", new object[] {
				Name,
				Description,
				ServerURL,
				ClientURL,
				Price,
				Version,
				OldVersion,
				Size}, callback, asyncState);
		}
		
		public int EndAddProduct(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// WhereString and OrderByString go to the service unchanged, and any interpretation
		/// happens there. The only response value is the DataSet in slot 0.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/webservices/CustomerMgmt/DBMgmt.asmx/SelectOrder", RequestNamespace="http://services.example/webservices/CustomerMgmt/DBMgmt.asmx", ResponseNamespace="http://services.example/webservices/CustomerMgmt/DBMgmt.asmx", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public System.Data.DataSet SelectOrder(string WhereString, string OrderByString) {
			object[] results = this.Invoke("SelectOrder", new object[] {
				WhereString,
				OrderByString});
			return ((System.Data.DataSet)(results[0]));
		}
		
		public System.IAsyncResult BeginSelectOrder(string WhereString, string OrderByString, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("SelectOrder", new object[] {
				WhereString,
				OrderByString}, callback, asyncState);
		}
		
		/// <summary>
		/// Casts slot 0 to DataSet just as SelectOrder does, so both forms return the same shape.
		/// </summary>
		public System.Data.DataSet EndSelectOrder(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((System.Data.DataSet)(results[0]));
		}
		
		/// <summary>
		/// Has the same two-string request shape as SelectOrder; only the method name and action
		/// differ.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/webservices/CustomerMgmt/DBMgmt.asmx/SelectUser", RequestNamespace="http://services.example/webservices/CustomerMgmt/DBMgmt.asmx", ResponseNamespace="http://services.example/webservices/CustomerMgmt/DBMgmt.asmx", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public System.Data.DataSet SelectUser(string WhereString, string OrderByString) {
			object[] results = this.Invoke("SelectUser", new object[] {
				WhereString,
				OrderByString});
			return ((System.Data.DataSet)(results[0]));
		}
		
		public System.IAsyncResult BeginSelectUser(string WhereString, string OrderByString, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("SelectUser", new object[] {
				WhereString,
				OrderByString}, callback, asyncState);
		}
		
		public System.Data.DataSet EndSelectUser(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((System.Data.DataSet)(results[0]));
		}
		
		/// <summary>
		/// Has the same request shape as SelectOrder and SelectUser; only the method name and
		/// action differ.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/webservices/CustomerMgmt/DBMgmt.asmx/SelectProduct", RequestNamespace="http://services.example/webservices/CustomerMgmt/DBMgmt.asmx", ResponseNamespace="http://services.example/webservices/CustomerMgmt/DBMgmt.asmx", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public System.Data.DataSet SelectProduct(string WhereString, string OrderByString) {
			object[] results = this.Invoke("SelectProduct", new object[] {
				WhereString,
				OrderByString});
			return ((System.Data.DataSet)(results[0]));
		}
		
		public System.IAsyncResult BeginSelectProduct(string WhereString, string OrderByString, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("SelectProduct", new object[] {
				WhereString,
				OrderByString}, callback, asyncState);
		}
		
		public System.Data.DataSet EndSelectProduct(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((System.Data.DataSet)(results[0]));
		}
		
		/// <summary>
		/// Fifteen arguments map to fifteen elements by position. If Enabled and New were swapped
		/// in an array, the message would still serialize, but an order sent as enabled and not new
		/// would arrive as new and not enabled.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/webservices/CustomerMgmt/DBMgmt.asmx/UpdateOrder", RequestNamespace="http://services.example/webservices/CustomerMgmt/DBMgmt.asmx", ResponseNamespace="http://services.example/webservices/CustomerMgmt/DBMgmt.asmx", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public int UpdateOrder(int OrderID, int UserID, int ProductID, string CreditCardType, string CardHolder, string Expiry, string CardNumber, string OrderedVersion, bool Enabled, bool New, string Confirmation, string Note, bool InUse, System.DateTime OrderDate, bool Upgrade) {
			// The array keeps the signature's order. OrderDate travels as an XML date-time value,
			// and the three bool flags travel as XML booleans.
			object[] results = this.Invoke("UpdateOrder", new object[] {
				OrderID,
				UserID,
				ProductID,
				CreditCardType,
				CardHolder,
				Expiry,
				CardNumber,
				OrderedVersion,
				Enabled,
				New,
				Confirmation,
				Note,
				InUse,
				OrderDate,
				Upgrade});
			return ((int)(results[0]));
		}
		
		public System.IAsyncResult BeginUpdateOrder(int OrderID, int UserID, int ProductID, string CreditCardType, string CardHolder, string Expiry, string CardNumber, string OrderedVersion, bool Enabled, bool New, string Confirmation, string Note, bool InUse, System.DateTime OrderDate, bool Upgrade, System.AsyncCallback callback, object asyncState) {
			// This array must match the UpdateOrder signature entry for entry, because BeginInvoke
			// reuses that method's layout.
			return this.BeginInvoke("UpdateOrder", new object[] {
				OrderID,
				UserID,
				ProductID,
				CreditCardType,
				CardHolder,
				Expiry,
				CardNumber,
				OrderedVersion,
				Enabled,
				New,
				Confirmation,
				Note,
				InUse,
				OrderDate,
				Upgrade}, callback, asyncState);
		}
		
		public int EndUpdateOrder(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// UserID comes first, followed by the same four strings AddUser sends.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/webservices/CustomerMgmt/DBMgmt.asmx/UpdateUser", RequestNamespace="http://services.example/webservices/CustomerMgmt/DBMgmt.asmx", ResponseNamespace="http://services.example/webservices/CustomerMgmt/DBMgmt.asmx", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public int UpdateUser(int UserID, string Email, string Password, string Company, string ContactName) {
			object[] results = this.Invoke("UpdateUser", new object[] {
				UserID,
				Email,
				Password,
				Company,
				ContactName});
			return ((int)(results[0]));
		}
		
		public System.IAsyncResult BeginUpdateUser(int UserID, string Email, string Password, string Company, string ContactName, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("UpdateUser", new object[] {
				UserID,
				Email,
				Password,
				Company,
				ContactName}, callback, asyncState);
		}
		
		public int EndUpdateUser(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Adds ProductID, Discontinued and Hits to the AddProduct fields, and the arrays keep that
		/// signature order.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/webservices/CustomerMgmt/DBMgmt.asmx/UpdateProduct", RequestNamespace="http://services.example/webservices/CustomerMgmt/DBMgmt.asmx", ResponseNamespace="http://services.example/webservices/CustomerMgmt/DBMgmt.asmx", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public int UpdateProduct(int ProductID, string Name, string Description, string ServerURL, string ClientURL, int Price, string Version, string OldVersion, int Size, bool Discontinued, int Hits) {
			object[] results = this.Invoke("UpdateProduct", new object[] {
				ProductID,
				Name,
				Description,
				ServerURL,
				ClientURL,
				Price,
				Version,
				OldVersion,
				Size,
				Discontinued,
				Hits});
			return ((int)(results[0]));
		}
		
		public System.IAsyncResult BeginUpdateProduct(int ProductID, string Name, string Description, string ServerURL, string ClientURL, int Price, string Version, string OldVersion, int Size, bool Discontinued, int Hits, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("UpdateProduct", new object[] {
				ProductID,
				Name,
				Description,
				ServerURL,
				ClientURL,
				Price,
				Version,
				OldVersion,
				Size,
				Discontinued,
				Hits}, callback, asyncState);
		}
		
		public int EndUpdateProduct(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Sends only OrderID and returns the service's int.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/webservices/CustomerMgmt/DBMgmt.asmx/DeleteOrder", RequestNamespace="http://services.example/webservices/CustomerMgmt/DBMgmt.asmx", ResponseNamespace="http://services.example/webservices/CustomerMgmt/DBMgmt.asmx", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public int DeleteOrder(int OrderID) {
			object[] results = this.Invoke("DeleteOrder", new object[] {
				OrderID});
			return ((int)(results[0]));
		}
		
		public System.IAsyncResult BeginDeleteOrder(int OrderID, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("DeleteOrder", new object[] {
				OrderID}, callback, asyncState);
		}
		
		public int EndDeleteOrder(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Has the same single-int shape as DeleteOrder, under the DeleteUser method name.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/webservices/CustomerMgmt/DBMgmt.asmx/DeleteUser", RequestNamespace="http://services.example/webservices/CustomerMgmt/DBMgmt.asmx", ResponseNamespace="http://services.example/webservices/CustomerMgmt/DBMgmt.asmx", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public int DeleteUser(int UserID) {
			object[] results = this.Invoke("DeleteUser", new object[] {
				UserID});
			return ((int)(results[0]));
		}
		
		public System.IAsyncResult BeginDeleteUser(int UserID, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("DeleteUser", new object[] {
				UserID}, callback, asyncState);
		}
		
		public int EndDeleteUser(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Has the same single-int shape as DeleteOrder, under the DeleteProduct method name.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/webservices/CustomerMgmt/DBMgmt.asmx/DeleteProduct", RequestNamespace="http://services.example/webservices/CustomerMgmt/DBMgmt.asmx", ResponseNamespace="http://services.example/webservices/CustomerMgmt/DBMgmt.asmx", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public int DeleteProduct(int ProductID) {
			object[] results = this.Invoke("DeleteProduct", new object[] {
				ProductID});
			return ((int)(results[0]));
		}
		
		public System.IAsyncResult BeginDeleteProduct(int ProductID, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("DeleteProduct", new object[] {
				ProductID}, callback, asyncState);
		}
		
		public int EndDeleteProduct(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Unlike ExecDirectEx, this sends only the query string. It returns the DataSet itself in
		/// slot 0, with no accompanying int.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/webservices/CustomerMgmt/DBMgmt.asmx/ExecDirect", RequestNamespace="http://services.example/webservices/CustomerMgmt/DBMgmt.asmx", ResponseNamespace="http://services.example/webservices/CustomerMgmt/DBMgmt.asmx", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public System.Data.DataSet ExecDirect(string Query) {
			object[] results = this.Invoke("ExecDirect", new object[] {
				Query});
			return ((System.Data.DataSet)(results[0]));
		}
		
		public System.IAsyncResult BeginExecDirect(string Query, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("ExecDirect", new object[] {
				Query}, callback, asyncState);
		}
		
		/// <summary>
		/// Reads the DataSet from slot 0, the same layout as ExecDirect, so the two forms stay
		/// interchangeable.
		/// </summary>
		public System.Data.DataSet EndExecDirect(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((System.Data.DataSet)(results[0]));
		}
		
		/// <summary>
		/// Takes no arguments; the request is an empty wrapper element named after the method.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/webservices/CustomerMgmt/DBMgmt.asmx/GetConnectionString", RequestNamespace="http://services.example/webservices/CustomerMgmt/DBMgmt.asmx", ResponseNamespace="http://services.example/webservices/CustomerMgmt/DBMgmt.asmx", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public string GetConnectionString() {
			// The empty array still has to be passed because Invoke always expects one entry per
			// parameter, and here there are none.
			object[] results = this.Invoke("GetConnectionString", new object[0]);
			return ((string)(results[0]));
		}
		
		public System.IAsyncResult BeginGetConnectionString(System.AsyncCallback callback, object asyncState) {
			// The empty array mirrors the synchronous call, which has no parameters.
			return this.BeginInvoke("GetConnectionString", new object[0], callback, asyncState);
		}
		
		/// <summary>
		/// Slot 0 holds the string exactly as the service returned it.
		/// </summary>
		public string EndGetConnectionString(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((string)(results[0]));
		}
	}
}
