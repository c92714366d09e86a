<%@ Application Inherits="WebApplication2.MvcApplication" %>
