#pragma warning disable 1591

namespace ASP
{
    using System;
    using System.IO;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Routing;
    using System.Web.Script.Serialization;
    
    #line 3 "..\..\Areas\Admin\Views\TicketsAdmin\AdminDashboard.cshtml"
    using System.Data;
    
    #line default
    #line hidden
    
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Razor", "4.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/TicketsAdmin/AdminDashboard.cshtml")]
    public class _Page_Areas_Admin_Views_TicketsAdmin_AdminDashboard_cshtml : System.Web.Mvc.WebViewPage<dynamic>
    {
        public _Page_Areas_Admin_Views_TicketsAdmin_AdminDashboard_cshtml()
        {
        }
        protected global_asax ApplicationInstance
        {
            get
            {
                return ((global_asax)(Context.ApplicationInstance));
            }
        }
        public override void Execute()
        {
WriteLiteral("\r\n");

            
            #line 4 "..\..\Areas\Admin\Views\TicketsAdmin\AdminDashboard.cshtml"
  
    ViewBag.Title = "AdminDashboard";
    Layout = "~/Areas/Admin/Views/Shared/_LayoutAdminDet.cshtml";

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n<style");

WriteLiteral(" type=\"text/css\"");

WriteLiteral(">\r\n    /*.pb-5, .py-5 {\r\n        padding-bottom: 0rem !important\r\n    }*/\r\n    .scroller {\r\n        width: 300px;\r\n        height: 300px;\r\n        overflow-y: auto;     \r\n    }\r\n\r\n</style>\r\n\r\n<link");

WriteLiteral(" rel=\"stylesheet\"");

WriteLiteral(" href=\"https://cdnjs.cloudflare.com/ajax/libs/jstree/3.2.1/themes/default/style.min" +
".css\"");

WriteLiteral(" />\r\n<link");

WriteLiteral(" rel=\"stylesheet\"");

WriteLiteral(" href=\"https://cdn.datatables.net/1.10.23/css/jquery.dataTables.min.css\"");

WriteLiteral(" />\r\n");


            
            #line 32 "..\..\Areas\Admin\Views\TicketsAdmin\AdminDashboard.cshtml"
 
DefineSection("LeftSection", () => {

  

            
            #line default
            #line hidden
WriteLiteral("\r\n    <div");

WriteLiteral(" class=\"logo_section hidden-xs\"");

WriteLiteral(">");

WriteLiteral("\r\n        <div");

WriteLiteral(" class=\"main_logo\"");

WriteLiteral(">\r\n            <img");

WriteAttribute("src", Tuple.Create(" src=\"", 667), Tuple.Create("\"", 694)
, Tuple.Create(Tuple.Create("", 673), Tuple.Create<System.Object, System.Int32>(Href("~/assets/img/logo.png")
, 673), false)
);

WriteLiteral(" class=\"img-fluid\"");

WriteLiteral(" alt=\"Paytm Brimetec Logo\"");

WriteLiteral(">\r\n        </div>\r\n    </div>\r\n    <h3");

WriteLiteral(" class=\"side_heading mt-3\"");

WriteLiteral(">Ticket(Users Level)</h3>\r\n    <div");

WriteLiteral(" class=\"dashboard_info scroller\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" id=\"jstree\"");

WriteLiteral("></div>\r\n    </div>\r\n    <h3");

WriteLiteral(" class=\"side_heading mt-3\"");

WriteLiteral(">Ticket(All)</h3>\r\n    <div");

WriteLiteral(" id=\"divmyticket\"");

WriteLiteral(" class=\"tickets_info\"");

WriteLiteral(">\r\n\r\n    </div>\r\n");

            
            #line 54 "..\..\Areas\Admin\Views\TicketsAdmin\AdminDashboard.cshtml"
 });

            
            #line default
            #line hidden
WriteLiteral("<div");

WriteLiteral(" class=\"top_section d-flex align-items-center justify-content-between\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" class=\"pt-2 hidden_lg\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"d-flex align-items-center justify-content-start\"");

WriteLiteral(">\r\n            <a");

WriteLiteral(" href=\"#\"");

WriteLiteral(" id=\"toggle_menu\"");

WriteLiteral(" class=\"sidemenu\"");

WriteLiteral("><img");

WriteAttribute("src", Tuple.Create(" src=\"", 1278), Tuple.Create("\"", 1310)
, Tuple.Create(Tuple.Create("", 1284), Tuple.Create<System.Object, System.Int32>(Href("~/assets/img/side_menu.svg")
, 1284), false)
);

WriteLiteral(" class=\"img-fluid\"");

WriteLiteral(" alt=\"\"");

WriteLiteral("></a>\r\n            <div");

WriteLiteral(" class=\"logo_section\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"main_logo\"");

WriteLiteral(">\r\n                    <img");

WriteAttribute("src", Tuple.Create(" src=\"", 1448), Tuple.Create("\"", 1475)
, Tuple.Create(Tuple.Create("", 1454), Tuple.Create<System.Object, System.Int32>(Href("~/assets/img/logo.png")
, 1454), false)
);

WriteLiteral(" class=\"img-fluid\"");

WriteLiteral(" alt=\"Paytm Brimetec Logo\"");

WriteLiteral(">\r\n                </div>\r\n            </div>\r\n        </div>\r\n    </div>\r\n    <div");

WriteLiteral(" class=\"top_search hidden-xs\"");

WriteLiteral(">\r\n        <input");

WriteLiteral(" type=\"search\"");

WriteLiteral(" id=\"txtsearch\"");

WriteLiteral(" class=\"form-control\"");

WriteLiteral(" placeholder=\"Search...\"");

WriteLiteral(">\r\n    </div>\r\n    <div");

WriteLiteral(" class=\"top_nav\"");

WriteLiteral(">\r\n        <nav");

WriteLiteral(" class=\"navbar navbar-expand-lg navbar-light bg-light pr-0\"");

WriteLiteral(">\r\n            <ul");

WriteLiteral(" class=\"\"");

WriteLiteral(">\r\n                <li");

WriteLiteral(" class=\"nav-item active\"");

WriteLiteral(">\r\n                    <a");

WriteLiteral(" class=\"nav-link\"");

WriteAttribute("href", Tuple.Create(" href=\"", 1949), Tuple.Create("\"", 2019)
, Tuple.Create(Tuple.Create("", 1956), Tuple.Create<System.Object, System.Int32>(Url.Action("Dashboard", "TicketsAdmin", new {area="Admin"})
, 1956), false)
);

WriteLiteral(">\r\n                        <img");

WriteAttribute("src", Tuple.Create(" src=\"", 2051), Tuple.Create("\"", 2083)
, Tuple.Create(Tuple.Create("", 2057), Tuple.Create<System.Object, System.Int32>(Href("~/assets/img/home_icon.svg")
, 2057), false)
);

WriteLiteral(" class=\"img-fluid\"");

WriteLiteral(" alt=\"Home\"");

WriteLiteral(">\r\n                    </a>\r\n                </li>\r\n\r\n                <li");

WriteLiteral(" class=\"nav-item dropdown\"");

WriteLiteral(">\r\n                    <a");

WriteLiteral(" class=\"nav-link\"");

WriteLiteral(" href=\"#\"");

WriteLiteral(" id=\"navbarDropdownMenuLink\"");

WriteLiteral(" role=\"button\"");

WriteLiteral(" data-toggle=\"dropdown\"");

WriteLiteral(" aria-haspopup=\"true\"");

WriteLiteral(" aria-expanded=\"false\"");

WriteLiteral(">\r\n                        <img");

WriteAttribute("src", Tuple.Create(" src=\"", 2402), Tuple.Create("\"", 2437)
, Tuple.Create(Tuple.Create("", 2408), Tuple.Create<System.Object, System.Int32>(Href("~/assets/img/profile_icon.svg")
, 2408), false)
);

WriteLiteral(" class=\"img-fluid\"");

WriteLiteral(" alt=\"Profile\"");

WriteLiteral(">\r\n                    </a>\r\n                    <div");

WriteLiteral(" class=\"dropdown-menu dropdown-menu-right\"");

WriteLiteral(" aria-labelledby=\"navbarDropdownMenuLink\"");

WriteLiteral(">\r\n");

            
            #line 101 "..\..\Areas\Admin\Views\TicketsAdmin\AdminDashboard.cshtml"
                        
            
            #line default
            #line hidden
            
            #line 101 "..\..\Areas\Admin\Views\TicketsAdmin\AdminDashboard.cshtml"
                         if (Session["UserName"] != null)
                        {
                        

            
            #line default
            #line hidden
WriteLiteral("                            <div");

WriteLiteral(" style=\"text-align:center;text-transform:capitalize;\"");

WriteLiteral(">");

            
            #line 103 "..\..\Areas\Admin\Views\TicketsAdmin\AdminDashboard.cshtml"
                                                                          Write(Session["UserName"].ToString().ToLower());

            
            #line default
            #line hidden
WriteLiteral(" </div>\r\n");

            
            #line 104 "..\..\Areas\Admin\Views\TicketsAdmin\AdminDashboard.cshtml"
                        }

            
            #line default
            #line hidden
WriteLiteral("                        <div");

WriteLiteral(" class=\"dropdown-divider\"");

WriteLiteral("></div>\r\n                        <a");

WriteLiteral(" class=\"dropdown-item\"");

WriteAttribute("href", Tuple.Create(" href=\"", 2968), Tuple.Create("\"", 3021)
, Tuple.Create(Tuple.Create("", 2975), Tuple.Create<System.Object, System.Int32>(Url.Action("Login", "Home",new {Logout=""})
, 2975), false)
);

WriteLiteral(">Logout</a>\r\n                        <a");

WriteLiteral(" class=\"dropdown-item\"");

WriteAttribute("href", Tuple.Create(" href=\"", 3083), Tuple.Create("\"", 3152)
, Tuple.Create(Tuple.Create("", 3090), Tuple.Create<System.Object, System.Int32>(Url.Action("ChangePassword", "Home",new {Logout=""}, null)
, 3090), false)
);

WriteLiteral(">Change Password</a>\r\n\r\n                    </div>\r\n                </li>\r\n  " +
"          </ul>\r\n        </nav>\r\n    </div>\r\n</div>\r\n<div");

WriteLiteral(" class=\"main_block mt-2\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" id=\"divtktcount\"");

WriteLiteral(" style=\"margin-left:20px;\"");

WriteLiteral("></div>\r\n    <div");

WriteLiteral(" class=\"table-responsive\"");

WriteLiteral(" id=\"divdata\"");

WriteLiteral(">\r\n        ");

WriteLiteral("\r\n    </div>\r\n</div>\r\n\r\n\r\n");

DefineSection("scripts", () => {

WriteLiteral("\r\n\r\n    <script");

WriteLiteral(" type=\"text/javascript\"");

WriteLiteral(">\r\n        $(function () {\r\n\r\n\r\n            $(\'#jstree\').jstree({\r\n                " +
"\"core\": {\r\n                    \"themes\": {\r\n                        \"icons\": fal" +
"se,\r\n                        \"variant\": \"large\"\r\n                    },\r\n                    \"force_text\": true,\r\n           " +
"         \"data\": ");

            
            #line 221 "..\..\Areas\Admin\Views\TicketsAdmin\AdminDashboard.cshtml"
                        Write(Html.Raw(ViewBag.Json));

            
            #line default
            #line hidden
WriteLiteral(",\r\n                    },\r\n                \"plugins\": [\"wholerow\"],\r\n         " +
"   }).bind(\"select_node.jstree\", function (e, data) {\r\n                \r\n            " +
"    //var val = \"\";\r\n                if (data.node.original.parent == \"#\") {\r\n     " +
"               getdatagroup(data.node.id); // called when group level clicked\r\n    " +
"            }\r\n                else {\r\n                    getdata(data.node.id, " +
"data.node.original.status); // called when send specific status\r\n                }\r" +
"\n\r\n\r\n               // getdatagroup\r\n            });\r\n            getdefault();" +
"\r\n        });\r\n\r\n        var alluserdata = null;\r\n        function getdefault() {" +
"\r\n\r\n            $.getJSON(\'");

            
            #line 241 "..\..\Areas\Admin\Views\TicketsAdmin\AdminDashboard.cshtml"
                  Write(Url.Action("AllUserTickets", "TicketsAdmin",new {Area="Admin"}));

            
            #line default
            #line hidden
WriteLiteral("\',\r\n                function (data) {\r\n                    alluserdata = data" +
";\r\n                    var myticket = \"\";\r\n\r\n                    $(\'#divmyticket\')" +
".html(\"\");\r\n                    myticket += \"<ul>\";\r\n                    $.each(a" +
"lluserdata[1], function (i, v) {\r\n                        //buttons += \"<a href=\'#" +
"\' class=\'card-footer-item card-footer-item-bordered text-muted\' onclick=\'getdata(1" +
");\'><strong>\" + v.count + \"</strong> <span class=\'d-block\'>\" + v.type + \"</span></" +
"a>\";\r\n                        myticket += \"<li><a href=\'#\' statusid=\" + v.status_id" +
" + \" onclick=\'getalldata(this);\'><span>\" + v.type + \"</span><span>\" + v.count + \"</" +
"span></a></li>\";\r\n                    });\r\n                    myticket += \"</ul>\"" +
";\r\n                    $(\'#divmyticket\').append(myticket);\r\n\r\n                   " +
" switch (parseInt(");

            
            #line 255 "..\..\Areas\Admin\Views\TicketsAdmin\AdminDashboard.cshtml"
                                  Write(ViewBag.Type);

            
            #line default
            #line hidden
WriteLiteral(")) {\r\n                        case 1:\r\n                            if (parseInt(");

            
            #line 258 "..\..\Areas\Admin\Views\TicketsAdmin\AdminDashboard.cshtml"
                                  Write(ViewBag.Status);

            
            #line default
            #line hidden
WriteLiteral(") != 0) {\r\n                                $(\"#divmyticket\").find(\"a[statusid=");

            
            #line 259 "..\..\Areas\Admin\Views\TicketsAdmin\AdminDashboard.cshtml"
                                                            Write(ViewBag.Status);

            
            #line default
            #line hidden
WriteLiteral("]\").click();\r\n                            }\r\n                            break;\r\n   " +
"                     case 2:\r\n                            \r\n                           " +
" getdatawithdate(\"");

            
            #line 263 "..\..\Areas\Admin\Views\TicketsAdmin\AdminDashboard.cshtml"
                                          Write(ViewBag.Days);

            
            #line default
            #line hidden
WriteLiteral("\",\"");

            
            #line 263 "..\..\Areas\Admin\Views\TicketsAdmin\AdminDashboard.cshtml"
                                                     Write(ViewBag.filtertype);

            
            #line default
            #line hidden
WriteLiteral("\");\r\n                            break;\r\n                    }\r\n\r\n\r\n\r\n     " +
"           });\r\n            \r\n\r\n\r\n            $(\'#txtsearch\').keyup(function () " +
"{\r\n                //table.search($(this).val()).draw();\r\n\r\n                var val" +
" = $(this).val().toUpperCase();\r\n                $(\"#tblAllTickets\").find(\"tbody\").eq(0" +
").find(\"tr\").css(\"display\", \"none\");\r\n\r\n                var tbl = $(\"#tblAllTickets>tb" +
"ody>tr\");\r\n                var tr;\r\n                for (var i = 0; i < tbl.length; i" +
"++) {\r\n                    tr = $(tbl[i]);\r\n                    for (var j = 0; j < $(t" +
"r).find(\"td\").length; j++) {\r\n                        if ($(tr).find(\"td\").eq(j).att" +
"r(\"Searchable\") == \"1\") {\r\n                            var tdText = $(tr).find(\"td" +
"\").eq(j).html().toUpperCase();\r\n                            if (tdText.indexOf(val) " +
"> -1) {\r\n                                $(tr).css(\"display\", \"table-row\");\r\n        " +
"                    }\r\n                        }\r\n                    }\r\n           " +
"     }\r\n            });\r\n\r\n        }\r\n\r\n\r\n        function getalldata(sender) {\r" +
"\n\r\n            var val = $(sender).attr(\'statusid\');\r\n\r\n            $(\'#divmyticke" +
"t\').find(\'a\').removeClass(\'active\')\r\n\r\n            $(sender).addClass(\'active\');\r\n\r" +
"\n            var json = alluserdata[0].filter(function (n, i) {\r\n                ret" +
"urn n.last_status == val;\r\n            });\r\n\r\n            binddata(json);\r\n\r\n        }" +
"\r\n\r\n\r\n        var alldata = null;\r\n        function getdata(uid, status) {\r\n\r\n\r\n  " +
"          $.getJSON(\'");

            
            #line 325 "..\..\Areas\Admin\Views\TicketsAdmin\AdminDashboard.cshtml"
                  Write(Url.Action("AllTickets", "TicketsAdmin",new {Area="Admin"}));

            
            #line default
            #line hidden
WriteLiteral("\', { user_id: uid.split(\"|$|\")[0] },\r\n                function (data) {\r\n\r\n " +
"                   alldata = data;\r\n\r\n                    var json = null;\r\n        " +
"            if (status != \"\") {\r\n                         json = alldata[0].filter(" +
"function (n, i) {\r\n                            return n.last_status == status;\r\n    " +
"                    });\r\n                    }\r\n                    else {\r\n       " +
"                 json = alldata[0];\r\n                    }\r\n\r\n\r\n                 " +
"   binddata(json);\r\n\r\n                    /*\r\n                    var table = " +
"\"<table id=\'tblAllTickets\' class=\'table thead_row\'> <thead><tr><th></th><th>ID</th" +
"><th>Subject</th><th>Requester</th><th>Requested</th><th>Group</th><th>Assignee</th" +
"></tr></thead><tbody>\";\r\n                    for (var i = 0; i < json.length; i++) {" +
"\r\n\r\n                        var row = \"\";\r\n                        row = \"<tr onc" +
"lick=\'viewticket(this);\' ticket=\'\" + json[i].ticket_id + \"\' requester=\'\" + json[i]" +
".Requester + \"\' assignee=\'\" + json[i].Assignee + \"\'>\";\r\n\r\n                     " +
"   var last_status = \"\";\r\n                        if (json[i].last_status == \"2\") " +
"{\r\n                            last_status = \'<span class=\"ticket_type open\">O</sp" +
"an>\';\r\n                        }\r\n                        else if (json[i].last_sta" +
"tus == \"3\") {\r\n                            last_status = \'<span class=\"ticket_type op" +
"en\">P</span>\';\r\n                        }\r\n\r\n\r\n                        row += \"<td>\"" +
" + last_status + \"</td>\";\r\n                        row += \"<td Searchable=\'1\'>#\" +" +
" json[i].ticket_id + \"</td>\";\r\n                        row += \"<td Searchable=\'1\'>\" +" +
" json[i].subject + \"</td>\";\r\n                        row += \"<td>\" + json[i].Requester" +
" + \"</td>\";\r\n                        row += \"<td>\" + json[i].Requested + \"</td>\";\r\n    " +
"                    row += \"<td>\" + json[i].Group + \"</td>\";\r\n                       " +
" row += \"<td>\" + json[i].Assignee + \"</td>\";\r\n\r\n                        row += \"</tr" +
">\";\r\n                        table += row;\r\n\r\n                    }\r\n\r\n              " +
"      table += \"</tbody>\";\r\n                    table += \"</table>\";\r\n               " +
"     $(\"#divdata\").html(table);\r\n\r\n\r\n                    var table = $(\'#tblAllTicket" +
"s\').DataTable({\r\n                        \'destroy\': true,\r\n                        \"p" +
"aging\": false,\r\n                        searching: false,\r\n                        //\"or" +
"dering\": false,\r\n                        \'info\': false,\r\n                        \'order" +
"\': [[1, \"desc\"]],\r\n                        \"oLanguage\": {\r\n                            " +
"\"sEmptyTable\": \"No ticket avilable\"\r\n                        }\r\n                    })" +
";\r\n                    */\r\n\r\n                });\r\n\r\n        }\r\n\r\n\r\n        functio" +
"n getdatagroup(uid) {\r\n\r\n             $.getJSON(\'");

            
            #line 411 "..\..\Areas\Admin\Views\TicketsAdmin\AdminDashboard.cshtml"
                  Write(Url.Action("Allticketsgroup", "TicketsAdmin",new {Area="Admin"}));

            
            #line default
            #line hidden
WriteLiteral("\', { group_id: uid },\r\n                function (data) {\r\n                    \r" +
"\n                    var json = data[0];\r\n                    binddata(json);\r\n  " +
"                  /*\r\n                    var table = \"<table id=\'tblAllTickets\' clas" +
"s=\'table thead_row\'> <thead><tr><th></th><th>ID</th><th>Subject</th><th>Requester</" +
"th><th>Requested</th><th>Group</th><th>Assignee</th></tr></thead><tbody>\";\r\n        " +
"            for (var i = 0; i < json.length; i++) {\r\n\r\n                        var " +
"row = \"\";\r\n                        row = \"<tr onclick=\'viewticket(this);\' ticket=\'\" + " +
"json[i].ticket_id + \"\' requester=\'\" + json[i].Requester + \"\' assignee=\'\" + json[i].A" +
"ssignee + \"\'>\";\r\n\r\n                        var last_status = \"\";\r\n                  " +
"      if (json[i].last_status == \"2\") {\r\n                            last_status = \'<s" +
"pan class=\"ticket_type open\">O</span>\';\r\n                        }\r\n                  " +
"      else if (json[i].last_status == \"3\") {\r\n                            last_status " +
"= \'<span class=\"ticket_type open\">P</span>\';\r\n                        }\r\n\r\n\r\n       " +
"                 row += \"<td>\" + last_status + \"</td>\";\r\n                        row" +
" += \"<td Searchable=\'1\'>#\" + json[i].ticket_id + \"</td>\";\r\n                        row" +
" += \"<td Searchable=\'1\'>\" + json[i].subject + \"</td>\";\r\n                        row +=" +
" \"<td>\" + json[i].Requester + \"</td>\";\r\n                        row += \"<td>\" + json[i" +
"].Requested + \"</td>\";\r\n                        row += \"<td>\" + json[i].Group + \"</td>" +
"\";\r\n                        row += \"<td>\" + json[i].Assignee + \"</td>\";\r\n\r\n         " +
"               row += \"</tr>\";\r\n                        table += row;\r\n\r\n           " +
"         }\r\n\r\n                    table += \"</tbody>\";\r\n                    table +=" +
" \"</table>\";\r\n                    $(\"#divdata\").html(table);\r\n\r\n\r\n                " +
"    var table = $(\'#tblAllTickets\').DataTable({\r\n                        \'destroy\':" +
" true,\r\n                        \"paging\": false,\r\n                        searching" +
": false,\r\n                        //\"ordering\": false,\r\n                        \'info" +
"\': false,\r\n                        \'order\': [[1, \"desc\"]],\r\n                        \"oL" +
"anguage\": {\r\n                            \"sEmptyTable\": \"No ticket avilable\"\r\n       " +
"                 }\r\n                    });\r\n\r\n    */\r\n\r\n\r\n                });" +
"\r\n\r\n        }\r\n\r\n\r\n        function getdatawithdate(days,filtertype) {\r\n\r\n     " +
"          $.getJSON(\'");

            
            #line 476 "..\..\Areas\Admin\Views\TicketsAdmin\AdminDashboard.cshtml"
                  Write(Url.Action("Allticketswithdate", "TicketsAdmin",new {Area="Admin"}));

            
            #line default
            #line hidden
WriteLiteral("\', { days : days,filtertype:filtertype },\r\n                function (data) {\r" +
"\n\r\n                    var json = data[0];\r\n                    binddata(json);" +
"\r\n\r\n                });\r\n\r\n        }\r\n\r\n\r\n        function binddata(json) {\r\n  " +
"          \r\n            var table = \"<table id=\'tblAllTickets\' class=\'table thead_r" +
"ow\'> <thead><tr><th></th><th>ID</th><th>Subject</th><th>Requester</th><th>Requested" +
"</th><th>Group</th><th>Assignee</th></tr></thead><tbody>\";\r\n            for (var i =" +
" 0; i < json.length; i++) {\r\n\r\n                var row = \"\";\r\n                row" +
" = \"<tr onclick=\'viewticket(this);\' ticket=\'\" + json[i].ticket_id + \"\' requester=\'" +
"\" + htmlencode(json[i].Requester) + \"\' assignee=\'\" + htmlencode(json[i].Assignee) + \"\'>\";\r\n\r\n            " +
"    var last_status = \"\";\r\n                if (json[i].last_status == \"2\") {\r\n   " +
"                 last_status = \'<span class=\"ticket_type open\">O</span>\';\r\n        " +
"        }\r\n                else if (json[i].last_status == \"3\") {\r\n                " +
"    last_status = \'<span class=\"ticket_type open\">P</span>\';\r\n                }\r\n\r" +
"\n\r\n                row += \"<td>\" + last_status + \"</td>\";\r\n                row +=" +
" \"<td Searchable=\'1\'>#\" + json[i].ticket_id + \"</td>\";\r\n                row += \"<td" +
" Searchable=\'1\'>\" + htmlencode(json[i].subject) + \"</td>\";\r\n                row += \"<td>\" + htmlencode(json" +
"[i].Requester) + \"</td>\";\r\n                row += \"<td>\" + json[i].Requested + \"</td>" +
"\";\r\n                row += \"<td>\" + htmlencode(json[i].Group) + \"</td>\";\r\n                row " +
"+= \"<td>\" + htmlencode(json[i].Assignee) + \"</td>\";\r\n\r\n                row += \"</tr>\";\r\n       " +
"         table += row;\r\n\r\n            }\r\n\r\n            table += \"</tbody>\";\r\n  " +
"          table += \"</table>\";\r\n            $(\"#divdata\").html(table);\r\n        " +
"    $(\"#divtktcount\").html(json.length + \" tickets\");\r\n\r\n            var table = $" +
"(\'#tblAllTickets\').DataTable({\r\n                \'destroy\': true,\r\n                \"p" +
"aging\": false,\r\n                searching: false,\r\n                //\"ordering\": fa" +
"lse,\r\n                \'info\': false,\r\n                \'order\': [[1, \"desc\"]],\r\n   " +
"             \"oLanguage\": {\r\n                    \"sEmptyTable\": \"No ticket avilabl" +
"e\"\r\n                }\r\n            });\r\n        }\r\n\r\n\r\n        function htmlencode(text) {\r\n" +
"            return String(text).replace(/&/g, \"&amp;\").replace(/</g, \"&lt;\").replace(/>/g, \"&gt;\")" +
"\r\n                .replace(/\"/g, \"&quot;\").replace(/\'/g, \"&#39;\");\r\n        }\r\n\r\n\r\n        function viewtick" +
"et(sender) {\r\n\r\n             var ticketid = $(sender).attr(\"ticket\");\r\n            " +
" var uid = $(sender).attr(\"assignee\");\r\n\r\n             window.location.href = \'");

            
            #line 545 "..\..\Areas\Admin\Views\TicketsAdmin\AdminDashboard.cshtml"
                   Write(Url.Action("AdminViewTicket", "TicketsAdmin",new {Area="Admin"}));

            
            #line default
            #line hidden
WriteLiteral("?ticketid=\' + ticketid +\'&user_id=\'+uid;\r\n\r\n             ");

WriteLiteral("\r\n        }\r\n\r\n\r\n    </script>\r\n    <script");

WriteLiteral(" type=\"text/javascript\"");

WriteLiteral(" src=\"https://cdnjs.cloudflare.com/ajax/libs/jquery/1.12.1/jquery.min.js\"");

WriteLiteral("></script>\r\n    <script");

WriteLiteral(" type=\"text/javascript\"");

WriteLiteral(" src=\"https://cdnjs.cloudflare.com/ajax/libs/jstree/3.2.1/jstree.min.js\"");

WriteLiteral("></script>\r\n    <script");

WriteLiteral(" type=\"text/javascript\"");

WriteLiteral(" src=\"https://cdn.datatables.net/1.10.23/js/jquery.dataTables.min.js\"");

WriteLiteral("></script>\r\n");

});

        }
    }
}
#pragma warning restore 1591
