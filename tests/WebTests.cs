/*
 * Renders the evresultobjwc component and the resulevalext_u page against a fake HttpContext whose
 * response writes into a StringWriter, then checks the HTML and the event metadata. The
 * constructor seeds cargos, funcionarios and EvResult rows and loads the data stores into a shared
 * context. Process sets the request and runs componentprocess under the W0002 prefix, and a test
 * then calls componentdraw. GridRows turns each grid row of the HTML into bar-joined cell text,
 * and Dispose clears HttpContext.Current so no later test sees this request.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Programs;
using Xunit;

public class WebTests : IDisposable
{
	readonly GxContext context = new GxContext();
	readonly StringWriter html = new StringWriter();

	public WebTests( )
	{
		// Funcionario 21 has no cargo, 30 is inactive and 22's surname holds markup; the row with
		// EvId 2 must never show.
		Db.Reset("INSERT INTO Cargo VALUES (3,'Analista'),(4,'Jefe');"
			+"INSERT INTO Funcionario (FunId,FunApe1,FunApe2,FunNom1,FunNom2,FunActE,FunCarId) VALUES (10,'Perez','Gomez','Ana','Maria','S',3),(20,'Lopez','','Juan','','S',4),(21,'Sosa','','Luis','','S',NULL),(30,'Diaz','','Eva','','N',3),(22,'<i>Rey</i>','','Sol','','S',3);"
			+"INSERT INTO EvResult (EvId,EvOFunId,EvOCarId,EvRFunId,EVCFunId,EvCalifAEv,EvFunPubli) VALUES (1,10,3,20,30,7.5,1),(1,10,4,20,NULL,0,0),(1,30,3,20,NULL,0,0),(1,10,3,21,NULL,0,0),(2,10,3,20,NULL,0,0);");
		DataStoreUtil.LoadDataStores(context);
	}

	public void Dispose( )
	{
		HttpContext.Current = null;
		context.CloseConnections();
	}

	// The component as a page embeds it, under the prefix W0002, for a request that posts the given values.
	evresultobjwc Process( string query )
	{
		// The query string carries the posted values, each name prefixed with W0002.
		HttpContext.Current = new HttpContext(new HttpRequest("", "http://localhost/evresultobjwc.aspx", query), new HttpResponse(html));
		evresultobjwc wc = new evresultobjwc(context);
		wc.componentprocess("W0002", "", "");
		return wc;
	}

	/// <summary>
	/// The lazy match stops at the first &lt;/tr&gt;, and "&lt;/td&gt;&lt;td" becomes "|&lt;td"
	/// before tags are stripped, so "&lt;td&gt;a&lt;/td&gt;&lt;td&gt;b&lt;/td&gt;" yields "a|b".
	/// </summary>
	string[] GridRows( ) => Regex.Matches(html.ToString(), "<tr>(<td id=\"W0002EVOFUNAPEN.*?)</tr>").Cast<Match>()
		.Select(m => HttpUtility.HtmlDecode(Regex.Replace(m.Groups[1].Value.Replace("</td><td", "|<td"), "<[^>]+>", ""))).ToArray();

	[Fact]
	public void TheComponentDrawsTheResultsOfItsEvaluation( )
	{
		Process("W0002AV36EvId_PARM=1&W0002AV46modo_PARM=DSP&W0002AV14EvMetodo_PARM=2").componentdraw();
		Assert.Contains("<input type=\"hidden\" name=\"W0002AV36EvId_PARM\" value=\"1\">", html.ToString());
		Assert.Contains("<input type=\"hidden\" name=\"W0002AV46modo_PARM\" value=\"DSP\">", html.ToString());
		Assert.Contains("<input type=\"hidden\" name=\"W0002AV14EvMetodo_PARM\" value=\"2\">", html.ToString());
		// The four EvId 1 rows come in evaluado, cargo, evaluator order; an evaluator with no
		// cargo leaves that cell empty, and ratings use a comma.
		Assert.Equal(new[] {
			"Perez Gomez, Ana Maria|10|Analista|Lopez, Juan|20|Diaz, Eva|30|Jefe|7,50|Sí|Objetivos|Publicar|Ver|Imprimir|Eliminar|3|S",
			"Perez Gomez, Ana Maria|10|Analista|Sosa, Luis|21||0||0,00|No|Objetivos|Publicar|Ver|Imprimir|Eliminar|3|S",
			"Perez Gomez, Ana Maria|10|Jefe|Lopez, Juan|20||0|Jefe|0,00|No|Objetivos|Publicar|Ver|Imprimir|Eliminar|4|S",
			"Diaz, Eva|30|Analista|Lopez, Juan|20||0|Jefe|0,00|No|Objetivos|Publicar|Ver|Imprimir|Eliminar|3|N"}, GridRows());
	}

	[Fact]
	public void EachFilterLeavesOutTheResultsItDoesNotMatch( )
	{
		Process("W0002AV36EvId_PARM=1&W0002vEVOCARIDFILTRO=3&W0002vEVOFUNIDFILTRO=10&W0002vEVRFUNIDFILTRO=20").componentdraw();
		// Cells 1, 15 and 4 are the evaluado, its cargo and the evaluator.
		Assert.Equal(new[] {"10|3|20"}, GridRows().Select(r => string.Join("|", r.Split('|')[1], r.Split('|')[15], r.Split('|')[4])));
		// The filter box is followed by the name of the funcionario it holds.
		Assert.Contains("<input type=\"text\" name=\"W0002vEVOFUNIDFILTRO\" value=\"10\"></td><td>Perez Gomez, Ana Maria</td>", html.ToString());
	}

	[Fact]
	public void ThePageShowsStoredNamesAsTextAndSendsNoMailCredentials( )
	{
		evresultobjwc wc = Process("W0002AV36EvId_PARM=1&W0002vEVRFUNIDFILTRO=22");
		wc.componentdraw();
		// The markup stored in the surname appears encoded, not as tags.
		Assert.Contains("<td>&lt;i&gt;Rey&lt;/i&gt;, Sol</td>", html.ToString());
		// Neither the HTML nor the metadata of the publish event mentions these variables.
		Assert.DoesNotMatch("vUSUARIO|vPWD|vHOST", html.ToString()+wc.EventMetadata["'PUBLICAREVALUACION'"]);
	}

	[Fact]
	public void GetStringReadsTheVariableThatALeadingAmpersandNames( )
	{
		evresultobjwc wc = Process("W0002vEVOCARIDFILTRO=7");
		// Posted as 7, the filter reads back the same with or without the leading ampersand.
		Assert.Equal("7", wc.getstring("&EvOCarIdFiltro"));
		Assert.Equal("7", wc.getstring("EvOCarIdFiltro"));
	}

	[Fact]
	public void TheDataAreaRegistersEachEventWithItsPartsJoinedAndCleansUp( )
	{
		HttpContext.Current = new HttpContext(new HttpRequest("", "http://localhost/resulevalext_u.aspx", ""), new HttpResponse(html));
		resulevalext_u page = new resulevalext_u();
		page.InitializeDynEvents();
		page.cleanup();
		// The events stay registered after cleanup.
		Assert.Equal(14, page.EventMetadata.Count);
		// Handler, inputs and outputs are joined into one string; the five key inputs carry hsh,
		// and two variables are both input and output.
		Assert.Equal("{handler:'E124O2',iparms:[{av:'AV11EvId',fld:'vEVID',pic:'ZZZZZZZ9',hsh:true},{av:'AV19EvOFunId',fld:'vEVOFUNID',pic:'ZZZZZZZZ9',hsh:true},{av:'AV17EvOCarId',fld:'vEVOCARID',pic:'ZZZ9',hsh:true},{av:'AV23EvRFunId',fld:'vEVRFUNID',pic:'ZZZZZZZZ9',hsh:true},{av:'AV51llamador',fld:'vLLAMADOR',pic:'',hsh:true},{av:'AV78EvPostulado',fld:'vEVPOSTULADO',pic:'9'},{av:'AV102EvFeedback',fld:'vEVFEEDBACK',pic:'9'}]"
			+",oparms:[{av:'AV78EvPostulado',fld:'vEVPOSTULADO',pic:'9'},{av:'AV102EvFeedback',fld:'vEVFEEDBACK',pic:'9'}]}", page.EventMetadata["'CANCELAR'"]);
	}
}
