<%@ WebService Language="C#" CodeBehind="src/PvsolWebService.asmx.cs" Class="QuareTix.PV.Web.PvsolWebService" %>
