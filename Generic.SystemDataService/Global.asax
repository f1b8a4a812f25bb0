<%@ Application Inherits="Generic.SystemDataService.MvcApplication" Language="C#" %>
