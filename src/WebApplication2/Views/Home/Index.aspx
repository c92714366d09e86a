<%@ Page Inherits="System.Web.Mvc.ViewPage" %>
<form method="post" action="<%= Url.Action("ExportChart") %>">
<textarea name="ChartModel">{"exportSettings":{"fileName":"Chart"},"series":[{"fill":"#E94649"}]}</textarea>
<button>Export</button>
</form>
