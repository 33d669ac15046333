<%@ WebHandler Language="C#" Class="Captcha" %>
