/*
 * Integration tests that drive the running site over HTTP the way a browser does. One HttpClient
 * with a cookie container keeps the session between requests. PostBack replays the ASP.NET hidden
 * fields, and Ingresar logs in through the login page. Results are checked by matching table cells
 * in the returned HTML.
 */
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

// Drives the site that test.sh starts on 127.0.0.1:8080, over the database that it loads.
public class ConsultasTests
{
    const string Inventario = "ConsultaInventario.aspx";
    /// <summary>
    /// This is the grid's form name, sent as __EVENTTARGET for paging and row commands.
    /// </summary>
    const string Grilla = "ctl00$cph_Contenido$gvw_Datos";
    /// <summary>
    /// xUnit builds a new instance for each test, so every test starts with no cookies and no
    /// session.
    /// </summary>
    readonly HttpClient cliente = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() })
    {
        BaseAddress = new Uri("http://127.0.0.1:8080/")
    };

    Task<string> Get(string url) => cliente.GetStringAsync(url);
    /// <summary>
    /// Returns, in page order, each whole cell made of the prefix followed by digits; for example,
    /// &lt;td&gt;P-1003&lt;/td&gt; gives P-1003 for the prefix P-.
    /// </summary>
    static string[] Celdas(string pagina, string prefijo) =>
        Regex.Matches(pagina, "<td>(" + prefijo + "\\d+)</td>").Select(m => m.Groups[1].Value).ToArray();

    // Sends the page's hidden fields back, as a browser does; the inventory page's own fields go without their prefix.
    async Task<string> PostBack(string url, string pagina, params string[] campos)
    {
        // Only inputs written as name, id, value in that order, with a name starting with two
        // underscores, are picked up, such as __VIEWSTATE.
        Dictionary<string, string> datos = Regex.Matches(pagina, "name=\"(__\\w+)\" id=\"\\w+\" value=\"([^\"]*)\"")
            .ToDictionary(m => m.Groups[1].Value, m => m.Groups[2].Value);
        // The campos array holds name, value pairs, and a pair overwrites a hidden field of the
        // same name, as __EVENTTARGET does.
        for (int i = 0; i < campos.Length; i += 2)
            datos[(url == Inventario && !campos[i].StartsWith("__") ? "ctl00$cph_Contenido$" : "") + campos[i]] = campos[i + 1];
        return await (await cliente.PostAsync(url, new FormUrlEncodedContent(datos))).Content.ReadAsStringAsync();
    }

    async Task<string> Ingresar(string usuario = "admin", string clave = "admin")
    {
        string url = "Login.aspx?ReturnUrl=%2f" + Inventario;
        // HttpClient follows the login redirect by default, so a successful login returns the HTML
        // of the inventory page.
        return await PostBack(url, await Get(url), "txt_usuario", usuario, "txt_clave", clave, "btn_ingresar", "x");
    }

    async Task<string> Buscar(string boton, string numeroUC, string fechaInicio = "", string fechaFin = "") =>
        await PostBack(Inventario, await Ingresar(), "txt_numeroUC", numeroUC, "txtFechaInicio", fechaInicio, "txtFechaFin", fechaFin, boton, "x");

    [Fact]
    public async Task IngresoRechazaLaClaveErradaYVuelveALaPaginaPedida()
    {
        Assert.Contains("Usuario o clave incorrectos.", await Ingresar("admin", "errada"));
        Assert.Contains("Consultas > Movimientos de Precintos", await Ingresar());
    }

    [Fact]
    public async Task ConsultaInventarioLlevaAlLoginSinSesionOSinAcceso()
    {
        Assert.Contains("txt_clave", await Get(Inventario));
        Assert.Contains("txt_clave", await Ingresar("consulta", "consulta"));
    }

    [Fact]
    public async Task ConsultaInventarioListaFiltraYPagina()
    {
        string pagina = await Ingresar();
        Assert.Equal(new[] { "P-1001", "P-1002", "P-1003", "P-1004", "P-1005" }, Celdas(pagina, "P-"));
        Assert.Equal(new[] { "P-1006", "P-1007" }, Celdas(await PostBack(Inventario, pagina, "__EVENTTARGET", Grilla, "__EVENTARGUMENT", "Page$2"), "P-"));
        Assert.Equal(new[] { "P-1002", "P-1005", "P-1006" }, Celdas(await Buscar("Button1", "UC0002"), "P-"));
        Assert.Equal(new[] { "P-1003" }, Celdas(await Buscar("Button1", "", "15/03/2024", "15/03/2024"), "P-"));
    }

    [Fact]
    public async Task CalendarioLlenaLaFechaElegida()
    {
        // The Image2.x and Image2.y fields post an image-button click; the day number is then read
        // from Calendar2's postback link.
        string pagina = await PostBack(Inventario, await Ingresar(), "Image2.x", "1", "Image2.y", "1");
        string dia = Regex.Match(pagina, "Calendar2','(\\d+)").Groups[1].Value;
        pagina = await PostBack(Inventario, pagina, "__EVENTTARGET", "ctl00$cph_Contenido$Calendar2", "__EVENTARGUMENT", dia);
        // The calendar argument counts days from 1 January 2000, so the expected text-box value is
        // that date in dd/MM/yyyy.
        Assert.Contains("value=\"" + new DateTime(2000, 1, 1).AddDays(int.Parse(dia)).ToString("dd/MM/yyyy") + "\"", pagina);
        Assert.DoesNotContain("Calendar2", pagina);
    }

    [Fact]
    public async Task ImprimirAbreElVisorDePrecintosConElFiltro()
    {
        string url = Regex.Match(await Buscar("Button2", "UC0002"), "window.open\\('(ConsultaMovimientoPrecintoVisor[^']*)'").Groups[1].Value;
        Assert.Equal(new[] { "P-1002", "P-1005", "P-1006" }, Celdas(await Get(url), "P-"));
        Assert.Contains("No existen datos!", await Get("ConsultaMovimientoPrecintoVisor.aspx?NumeroUC=UC9&FechaInicio=&FechaFin="));
    }

    [Fact]
    public async Task VerAbreElMovimientoDeLaFila()
    {
        // Edit$2 posts the grid's Edit command with argument 2; the answer must open the movement
        // viewer for IdMOv 2.
        string pagina = await PostBack(Inventario, await Ingresar(), "__EVENTTARGET", Grilla, "__EVENTARGUMENT", "Edit$2");
        Assert.Contains("window.open('ConsultarMovimientoVisor.aspx?IdMOv=2')", pagina);
        Assert.Equal(new[] { "P-1003" }, Celdas(await Get("ConsultarMovimientoVisor.aspx?IdMOv=2"), "P-"));
    }

    [Fact]
    public async Task VisorUCFiltraPorTipoOMuestraTodos()
    {
        string url = "ConsultaMovimientoUCVisor.aspx?NumeroUC=UC0003&FechaInicio=&FechaFin=&TipoMovimiento=";
        // TipoMovimiento 2 filters by that type, while an empty value must still list rows, such
        // as an Entrada movement.
        Assert.Equal(new[] { "UC0003" }, Celdas(await Get(url + "2"), "UC"));
        Assert.Contains("<td>Entrada</td>", await Get(url));
    }

    [Fact]
    public async Task VisorUCMuestraLaUnidadPorIdOLasQueCumplenElFiltro()
    {
        Assert.Equal(new[] { "UC0002" }, Celdas(await Get("ConsultaUCVisor.aspx?IdUnidad=2"), "UC"));
        Assert.Equal(new[] { "UC0001", "UC0002" }, Celdas(await Get("ConsultaUCVisor.aspx?NumeroUC=&FondoDoc=1"), "UC"));
    }
}
