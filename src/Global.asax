<%@ Application Inherits="salePoint.MvcApplication" Language="C#" %>
