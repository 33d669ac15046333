<%@ WebService Language="C#" CodeBehind="GetCity.asmx.cs" Class="GetCity" %>
